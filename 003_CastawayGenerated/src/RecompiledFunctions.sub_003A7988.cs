/*
 * Picks one of several node kinds for the record whose pointer arrives in register 4, fills a node
 * with one field of that record, and returns the node pointer, a word read from a fixed address,
 * or zero in register 2. The choice uses a 15-entry table of code addresses in memory, indexed by
 * a word of the object that sub_003A7818 returns; that call runs only when register 5 is nonzero.
 * Most cases take a node from one of four singly linked lists whose head words sit at fixed
 * addresses, and call sub_003AD6B8 to get a fresh node when the list is empty. Registers 16–18, 31
 * and FPU register 20 are saved in a 96-byte stack frame and restored on every path that reaches
 * the shared epilogue, which returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are in the context's registers: 4 holds the record pointer, 5 is a flag that enables
    /// the lookup, and 6 points at a word that holds the lookup object's address. The result goes
    /// back in register 2. Register 0 is read only as zero throughout, so "x + reg0" is a plain
    /// copy.
    /// </summary>
    public static void sub_003A7988(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the method returns before
        // building its stack frame, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x003A7988, ctx, ram)) return;
        // Frame layout: offsets 0–15 are scratch used only by case 003A7C34, 16 holds register 31,
        // 32/48/64 hold vector registers 18/17/16, and 80 holds FPU register 20.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // Register 18 keeps the record pointer because register 4 is reused for call arguments;
        // every case reads its field through register 18.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The flag test is computed here but only used after the remaining saves, so saving FPU
        // register 20 does not depend on the branch.
        bool v18be90b0 = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(20));
        // With register 5 zero, the lookup is skipped and register 2 is set to zero, which then
        // takes the zero-result path below.
        if (!v18be90b0)
        {
            // The word at register 6 is loaded first, and the halfword at that address + 2 is read
            // before register 4 is advanced. Reordering these steps would make the halfword come
            // from the wrong place.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2)));
            // Register 31 is set before each call, which is why the method saved its own incoming
            // value at entry and restores it before returning.
            ctx->SetU64(31, 3832248);
            // The callee gets the loaded address + 8 in register 4 and the zero-extended halfword
            // in register 5.
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            sub_003A7818(ctx, ram);
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // A zero lookup result ends the method with zero.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // The kind word sits at offset 4 of the lookup result. It is reduced by one and
            // compared unsigned against 15, so only kinds 1 to 15 pass. Kind 0 gives -1, which
            // fails the unsigned test, and kind 16 gives 15, which also fails; both fall through
            // to the zero result.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
            ctx->SetS32(4, ctx->GetS32(2) + -1);
            ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 15) ? 1 : 0));
            bool v18be91c4 = (ctx->GetU64(3) == ctx->GetU64(0));
            // The table lives at 5177344 - 544, with four bytes per entry. For example, kind 4
            // gives index 3 and reads the entry at base + 12.
            ctx->SetS32(2, 5177344);
            if (!v18be91c4)
            {
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -544);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                var jt_target_18be9208 = ctx->GetU32(4);
                // Only the eleven table values listed here are handled in this method. Any other
                // value is passed to RuntimeDispatcher.JumpIndirect, and this method returns
                // immediately afterward.
                switch (jt_target_18be9208)
                {
                    case 0x003A79F8:
                        goto case_003A79F8;
                    case 0x003A7B28:
                        goto case_003A7B28;
                    case 0x003A7BA8:
                        goto case_003A7BA8;
                    case 0x003A7C34:
                        goto case_003A7C34;
                    case 0x003A7D1C:
                        goto case_003A7D1C;
                    case 0x003A7D78:
                        goto case_003A7D78;
                    case 0x003A7DB8:
                        goto case_003A7DB8;
                    case 0x003A7E14:
                        goto case_003A7E14;
                    case 0x003A7E70:
                        goto case_003A7E70;
                    case 0x003A7F24:
                        goto case_003A7F24;
                    case 0x003A7FA8:
                        goto case_003A7FA8;
                    default:
                        RuntimeDispatcher.JumpIndirect(jt_target_18be9208, ctx, ram);
                        return;
                }
                case_003A79F8:;
                // Uint addition wraps, so 4849664 + 4294964800 is the address 4849664 - 2496. That
                // word is the head of a list whose link word sits at node + 16; case 003A7C34 uses
                // the same list.
                ctx->SetS32(7, 4849664);
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800)));
                bool v18be97f0 = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(3, 4849664);
                if (!v18be97f0)
                {
                    // The node is taken off the list. Its first word gets bit value 4 set, and the
                    // head is moved to the next node.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                    // The word at 4849664 - 8332 points at a table: a limit at +0, a count at +4
                    // and an array pointer at +8. Each node taken from a list is appended to this
                    // array while there is room.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    // The count is compared against the limit as signed values. Once count reaches
                    // the limit, the node is not recorded.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                    }
                    else
                    {
                        // -5 has every bit set except bit value 4, so the AND clears the flag set
                        // above. The flag therefore stays set only on nodes that were recorded in
                        // the array.
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        goto v18be9880;
                    }
                    // The node pointer is stored at array + count*4 and the count is incremented.
                    // For example, with count 3 the node lands at array + 12 and the count becomes
                    // 4.
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    v18be9880:;
                    // Register 17 keeps node + 12 across the call. When sub_00364250 returns
                    // nonzero, the sub_003B3B98 call is skipped.
                    ctx->SetS32(17, ctx->GetS32(16) + 12);
                    ctx->SetU64(31, 3832420);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00364250(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48)));
                        goto v18be94e0;
                    }
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3832440);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    // The second argument in register 5 is zero.
                    sub_003B3B98(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48)));
                    goto v18be94e0;
                }
                // Empty-list path: sub_003AD6B8 is called with the word at 5439488 - 26344 and the
                // size 20, and its result is passed to sub_003A4BC0, whose result becomes the
                // node.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 20);
                ctx->SetU64(31, 3832464);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3832472);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // The word at record + 48 chooses which entry is passed to sub_00364340 in the
                // three-way test below.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48)));
                v18be94e0:;
                // Selector 1 uses offset 504, selector 0 uses offset 344, and selector 2 uses
                // offset 164. Each offset is added to 5439488 - 21480, and each of these paths
                // returns the node. A negative selector or one above 2 returns the word at 5439488
                // - 21524 instead.
                ctx->SetS32(2, 1);
                bool v18be95f8 = (ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 2) ? 1 : 0));
                if (!v18be95f8)
                {
                    bool v18be97c4 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 2);
                    if (!v18be97c4)
                    {
                        bool v18be95b0 = (ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(3, 5439488);
                        if (v18be95b0) goto v18be90d0;
                        // The selector is below 2 and nonzero, so it is negative.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772)));
                        goto v18bea9d0;
                    }
                    bool v18be95d0 = (ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(2, 3);
                    if (v18be95d0)
                    {
                        goto v18be90f8;
                    }
                    ctx->SetS32(3, 5439488);
                    // Register 3 must hold 5439488 before the jump, because the label adds its
                    // offset to register 3.
                    goto v18bea8df;
                    v18be90d0:;
                    ctx->SetS32(5, 5439488);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(5, ctx->GetS32(5) + -21480);
                    ctx->SetU64(31, 3832552);
                    ctx->SetS32(5, ctx->GetS32(5) + 344);
                    // The node + 12 address is passed with the chosen fixed address; the node
                    // itself is the result.
                    sub_00364340(ctx, ram);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    goto v18bea9d0;
                }
                ctx->SetS32(5, 5439488);
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetS32(5, ctx->GetS32(5) + -21480);
                ctx->SetU64(31, 3832580);
                ctx->SetS32(5, ctx->GetS32(5) + 504);
                sub_00364340(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                goto v18bea9d0;
                v18be90f8:;
                ctx->SetS32(5, 5439488);
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetS32(5, ctx->GetS32(5) + -21480);
                ctx->SetU64(31, 3832608);
                ctx->SetS32(5, ctx->GetS32(5) + 164);
                sub_00364340(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                goto v18bea9d0;
                case_003A7B28:;
                // Case 003A7B28 needs bit value 65536 of record + 52. Without it, the method
                // returns the default word. Bit value 1 of the same field becomes the value stored
                // in the node.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52)));
                ctx->SetS32(2, 65536);
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) & ctx->GetU64(2)));
                bool v18be9b30 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(7, 4849664);
                if (v18be9b30) goto v18bea940;
                // The list head for this case is at 4849664 - 2532, and its link word is at node +
                // 12. Cases 003A7D78 and 003A7F24 share this list.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764)));
                bool v18be9844 = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetU64(17, (ulong)(ctx->GetU64(4) & 1));
                if (v18be9844) goto v18bea960;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                // The head is advanced before the flags word is written. Both writes use the link
                // read from the node.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                    goto v18bea8b4;
                }
                ctx->SetS32(2, -5);
                // v18bea8b0 clears bit value 4 when the array is full, and v18bea8b4 appends the
                // node. Several cases jump into these two labels.
                v18bea8b0:;
                ctx->SetU64(2, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                goto v18bea8c8;
                v18bea8b4:;
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                v18bea8c8:;
                // The node + 12 word that served as the list link is overwritten with the value,
                // so a node in use no longer carries a link.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                v18bea998:;
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                goto v18bea9d0;
                case_003A7BA8:;
                // Case 003A7BA8 treats -1 at record + 44 as "nothing", which gives the default
                // word. Otherwise only the low 24 bits are kept; for example, 0x12345678 becomes
                // 0x345678.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)));
                ctx->SetS32(2, -1);
                bool v18be9bb0 = (ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(2, 16711680);
                if (v18be9bb0) goto v18bea940;
                ctx->SetS32(7, 4849664);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 65535));
                // This list head is at 4849664 - 2524. Cases 003A7D1C, 003A7DB8 and 003A7E14 use
                // the same list.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772)));
                bool v18be9bc4 = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetU64(17, (ulong)(ctx->GetU64(4) & ctx->GetU64(2)));
                if (v18be9bc4) goto v18be9c04;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // Entering at v18be9bd0 writes the next link into the head at 4849664 - 2524, so
                // only that list's cases enter here. Cases 003A7D78 and 003A7F24 update their own
                // head first and then enter at v18be9be4.
                v18be9bd0:;
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772, ctx->GetU32(4));
                v18be9be4:;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, -5);
                    goto v18bea8b0;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                goto v18bea8b4;
                // Empty-list path for this list: sub_003AD6B8 is called with size 16, then
                // sub_003ACB48 is called on the new node with 7. The value goes to node + 12, and
                // register 3 is set to 5242880 - 27280 for the shared finish to store at node + 8.
                v18be9c04:;
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3832852);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3832868);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                goto v18bea948;
                case_003A7C34:;
                ctx->SetS32(2, 4849664);
                // Case 003A7C34 returns the default word when the pointer at record + 36 equals
                // the fixed address 4849664 - 2520.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)));
                ctx->SetS32(2, ctx->GetS32(2) + -2520);
                bool v18be9a10 = (ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(7, 4849664);
                if (v18be9a10) goto v18bea940;
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800)));
                bool v18bea1c = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(3, 4849664);
                if (!v18bea1c)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        goto v18bea9ec;
                    }
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    v18bea9ec:;
                    ctx->SetS32(17, ctx->GetS32(16) + 12);
                    ctx->SetU64(31, 3833008);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00364250(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(17, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        goto v18bea6a0;
                    }
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3833028);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003B3B98(ctx, ram);
                    ctx->SetU64(17, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    goto v18bea6a0;
                }
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 20);
                ctx->SetU64(31, 3833052);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3833060);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // The 16-byte scratch area at the stack pointer is filled by sub_00364288 from
                // (record + 36 word) + 8, then passed to sub_00364340 with node + 12, and finally
                // passed to sub_003642D0 with 2. This ordering keeps each call's input ready
                // before the next one reads it. The node in register 17 is returned.
                v18bea6a0:;
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(16, ctx->GetS32(17) + 12);
                ctx->SetU64(31, 3833084);
                ctx->SetS32(5, ctx->GetS32(5) + 8);
                sub_00364288(ctx, ram);
                ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 3833096);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00364340(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 3833108);
                ctx->SetS32(5, 2);
                sub_003642D0(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                goto v18bea9d0;
                case_003A7D1C:;
                // Case 003A7D1C works like case 003A7BA8 but stores the whole word at record + 56,
                // with -1 meaning "nothing".
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 56)));
                ctx->SetS32(2, -1);
                bool v18bea156 = (ctx->GetU64(17) == ctx->GetU64(2));
                ctx->SetS32(7, 4849664);
                if (v18bea156) goto v18bea940;
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772)));
                bool v18bea2a0 = (ctx->GetU64(16) == ctx->GetU64(0));
                if (!v18bea2a0)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    // Register 2 now holds the node's first word, which the shared code at
                    // v18be9bd0 turns into the flags value.
                    goto v18be9bd0;
                }
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3833176);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3833192);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                goto v18bea948;
                case_003A7D78:;
                // Case 003A7D78 needs bit value 1048576 of record + 52. The stored value is 1 when
                // bit value 16 of that field is set and 0 otherwise, because the unsigned test 0 <
                // x is true for any nonzero x.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52)));
                ctx->SetS32(2, 1048576);
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) & ctx->GetU64(2)));
                bool v18bea238 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(7, 4849664);
                if (v18bea238) goto v18bea940;
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) & 16));
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764)));
                bool v18bea300 = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetU64(17, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                if (v18bea300) goto v18bea960;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764, ctx->GetU32(4));
                // The head at 4849664 - 2532 is already updated here, so the code skips the
                // 2524-list head write by entering at v18be9be4.
                goto v18be9be4;
                case_003A7DB8:;
                // Same as case 003A7D1C, using the word at record + 60.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 60)));
                ctx->SetS32(2, -1);
                bool v18bea0a0 = (ctx->GetU64(17) == ctx->GetU64(2));
                ctx->SetS32(7, 4849664);
                if (v18bea0a0) goto v18bea940;
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772)));
                bool v18bea28c = (ctx->GetU64(16) == ctx->GetU64(0));
                if (!v18bea28c)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    goto v18be9bd0;
                }
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3833332);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3833348);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                goto v18bea948;
                case_003A7E14:;
                // Same as case 003A7D1C, using the word at record + 64.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64)));
                ctx->SetS32(2, -1);
                bool v18bea0ec = (ctx->GetU64(17) == ctx->GetU64(2));
                ctx->SetS32(7, 4849664);
                if (v18bea0ec) goto v18bea940;
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772)));
                bool v18bea278 = (ctx->GetU64(16) == ctx->GetU64(0));
                if (!v18bea278)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    goto v18be9bd0;
                }
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3833424);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3833440);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                goto v18bea948;
                case_003A7E70:;
                // Case 003A7E70 reads a float from record + 40 into FPU register 20. It compares
                // that float with the bit pattern loaded through register 1, and an equal result
                // returns the default word. Register 3 is set first because that exit needs it.
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(0, (ctx->GetU32(1)));
                ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[20], ref ctx->F[0]);
                bool v18bea3c4 = ctx->Cop1Condition;
                ctx->SetS32(3, 5439488);
                if (v18bea3c4)
                {
                    goto v18bea8df;
                }
                ctx->SetS32(7, 4849664);
                // The list for this case has its head at 4849664 - 2528; it is the only case that
                // uses this list.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964768)));
                bool v18bea3f0 = (ctx->GetU64(16) == ctx->GetU64(0));
                // Register 2 is set ahead of the branch because the empty-list path below uses it
                // as the base address for its size argument.
                ctx->SetS32(2, 5439488);
                if (!v18bea3f0)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964768, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        goto v18bea5d4;
                    }
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    v18bea5d4:;
                    // The float's raw bits are stored at node + 12, and the shared finish returns
                    // the node.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
                    goto v18bea998;
                }
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3833604);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // A new node for this case is set up with 6, and node + 8 later gets 5242880 -
                // 29800.
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 3833620);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
                ctx->SetS32(3, ctx->GetS32(3) + -29800);
                goto v18bea948;
                case_003A7F24:;
                // Case 003A7F24 continues to the list only when bit value 16777216 of record + 52
                // is set. When the bit is clear, control falls into the default-word exit.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52)));
                ctx->SetS32(2, 16777216);
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) & ctx->GetU64(2)));
                bool v18bea910 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(7, 4849664);
                if (v18bea910) goto v18bea950;
                // This is the default exit shared by every case whose check fails. It returns the
                // word at 5439488 - 21524, and v18bea8df expects register 3 to be 5439488 already.
                v18bea940:;
                ctx->SetS32(3, 5439488);
                v18bea8df:;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772)));
                goto v18bea9d0;
                v18bea950:;
                // The stored value is 1 when bit value 256 of record + 52 is set, and 0 otherwise.
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) & 256));
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764)));
                bool v18bea954 = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetU64(17, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                if (!v18bea954)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764, ctx->GetU32(4));
                    goto v18be9be4;
                }
                // This is the empty-list path for the 2532 list, shared with case 003A7B28. The
                // new node is set up with 5, the 0/1 value goes to node + 12, and node + 8 gets
                // 5242880 - 32320.
                v18bea960:;
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3833728);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 5);
                ctx->SetU64(31, 3833744);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                ctx->SetS32(3, ctx->GetS32(3) + -32320);
                // Nodes from sub_003AD6B8 in the 16-byte-size cases finish here. Register 3 is
                // written to node + 8 and the node is returned. Nodes taken from a list skip this
                // step, so their + 8 word is left as it was.
                v18bea948:;
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                goto v18bea9d0;
            }
            case_003A7FA8:;
            // This zero result covers kinds outside 1–15 and the table entry 0x003A7FA8.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The epilogue restores every saved register from the frame before releasing the 96 bytes.
        // Register 2 is not touched here, so the result set on each path survives until return.
        v18bea9d0:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Control leaves through the dispatcher using the restored register 31, not through a C#
        // return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
