/*
 * Updates one 8-byte cell of a two-level table from a descriptor's flag word, and links it to the
 * neighbouring cells. The third argument is the descriptor. Its word +0 holds the flags, word +4
 * holds packed 2-bit fields, and +8 and +20 start two halfword tables. The first argument gives
 * the row count at +16, the column count at +20, and at +36 a pointer whose +12 word is the
 * row-pointer table. The row index comes from sub_00248DB8 and the column index from sub_00248DC0,
 * both called with the second argument. Each flag section fills bytes of this cell; bits 1, 2, 4
 * and 8 also set or clear fields of the cell above, left, below or right.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only on the guest register file in ctx and guest memory in ram. Arguments arrive in
    /// registers 4, 5 and 6, and the result of each callee is read back from register 2. Registers
    /// 16 to 21 hold this method's state across calls; it saves them on entry and restores them at
    /// L_001c8400.
    /// </summary>
    public static unsafe void sub_001C5910(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true, control has been handled elsewhere. The
        // method returns before touching the stack pointer or any register, so nothing here has to
        // be undone.
        if (RuntimeDispatcher.CheckEntry(0x001C5910u, ctx, ram)) return;
        // Reserves a 128-byte frame below register 29, the stack pointer. Offsets +16 and +32 to
        // +112 hold saved registers, and +0 holds the most recently loaded row pointer. The final
        // step adds the same 128 back, so any change to the frame size has to change both lines.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -128)));
        // Register 2 gets a base here. Only the offset 9404 added to it is used below, to read the
        // gate word into register 3.
        ctx->SetS32(2, unchecked((int)(int)(4784128)));
        // Saves the 128-bit contents of registers 16 to 21 at sp+112, +96, +80, +64, +48 and +32,
        // spread over the next lines. The epilogue reloads each from the same offset, so the pairs
        // must stay in step.
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u)), ctx->GetVec(18));
        // Register 0 reads as zero, so adding it is a plain copy. Register 16 keeps the second
        // argument only until the two index calls have used it; after that it is overwritten with
        // the cell address.
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(21));
        // Register 18 keeps the descriptor pointer (third argument) for the whole method. Every
        // section reads its flag word at +0 and the halfword tables at +8 and +20 through it, and
        // passes it to sub_001E2B78.
        ctx->SetU64(18, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 9404u))))));
        // Register 21 keeps the first argument. It supplies the row count at +16, the column count
        // at +20 and, through +36 and then +12, the row-pointer table used for the cell and for
        // every neighbour lookup.
        ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(20));
        // A nonzero gate word means the whole body is skipped. The method then goes straight to
        // the epilogue and leaves the table untouched.
        bool j = !(ctx->GetU64(3) == ctx->GetU64(0));
        // Register 31 is saved because the body makes several calls, and each call overwrites it
        // with a new return address.
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u)), ctx->GetU64(31));
        if (!j)
        {
            // Word +36 of the descriptor decides whether sub_001C1B50 is called first. When it is
            // nonzero, the call gets the descriptor in register 4 and 4 minus that word in
            // register 5. For example, a value of 1 passes 3.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 36u))))));
            bool k = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 5 is set to 4 before the test so that, inside the branch, the subtraction 4
            // - r2 starts from it. On the zero path it is simply overwritten later.
            ctx->SetS32(5, unchecked((int)(4)));
            if (!k)
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                // Register 31 is loaded with a return address before each call, so that the
                // callee's return through the dispatcher resumes at the right point. Every call
                // below follows the same pattern.
                ctx->SetU64(31, unchecked(1857888u));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) - ctx->GetS32(2))));
                sub_001C1B50(ctx, ram);
            }
            // Both index calls take register 16, which still holds the second argument at this
            // point. The result of sub_00248DB8 goes to register 20 (row) and the result of
            // sub_00248DC0 goes to register 19 (column); both are read from register 2.
            ctx->SetU64(31, unchecked(1857896u));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, unchecked(1857908u));
            ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00248DC0(ctx, ram);
            ctx->SetU64(19, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            // Computes the cell address. Row r20 is scaled by 4 into the row-pointer table, and
            // column r19 is scaled by 8 inside the row. For example, row 2 and column 3 read the
            // row pointer at table+8, and the cell sits at rowPointer+24.
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(20) << 2)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
            ctx->SetS32(6, unchecked((int)(ctx->GetU32(19) << 3)));
            // Loads the descriptor flag word. Only bit 16 is kept in register 4 to choose the
            // first section; each later section reloads the word and tests its own bit.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18)))))));
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 12u))))));
            ctx->SetU64(4, unchecked(ctx->GetU64(4) & 16));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(5))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
            // From here register 16 holds the cell address, and the second argument is no longer
            // available. All cell byte writes in the bit 16, 32, 1 and 2 sections go through it.
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(6))));
            bool l = ctx->GetU64(4) == ctx->GetU64(0);
            // The row pointer is stored at sp+0. Later neighbour lookups overwrite this slot with
            // the row pointer they load.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(2));
            // Flag bit 16 set: the cell's bytes 0, 2, 3, 4, 6 and 7 are filled from the descriptor
            // tables. Bit 16 clear: only bit 0x10 of cell byte 0 is cleared, at the code after
            // this block.
            if (!l)
            {
                // Writes 16 as the whole of cell byte 0, not OR-ed in, so any other bits that byte
                // held are dropped.
                ctx->SetS32(2, unchecked((int)(int)(16)));
                ctx->SetS32(3, unchecked((int)(int)(16)));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
                // Register 8 points at the descriptor's first halfword table (+8) and register 9
                // at its second (+20). Both are indexed by position times 2 in the lookups below.
                ctx->SetS32(8, unchecked((int)(ctx->GetS32(18) + 8)));
                ctx->SetS32(9, unchecked((int)(ctx->GetS32(18) + 20)));
                // Each pass clears the lowest set bit of register 3 (x & (x-1)) until none remain.
                // With the power-of-two start 16 this takes one pass and leaves register 3 at 0
                // and register 2 at -1.
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                bool m;
                do
                {
                    ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                    m = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                } while (m);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // Finds the bit position of the mask. Register 4 starts at mask>>1 and register 5
                // counts passes until register 4 is odd. Register 3 starts at 255 and is halved
                // each pass, which caps the loop at 8 passes. Trace for 16: r4 = 8, 4, 2, 1, so r5
                // ends at 4.
                ctx->SetS32(4, unchecked((int)(int)(16)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                bool o;
                do
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool n = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (n)
                    {
                        break;
                    }
                    o = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                } while (o);
                // Position 4 becomes byte offset 8, so the halfword at descriptor+16 is read. Its
                // low byte goes to cell byte 3, and any high byte of the halfword is dropped by
                // the byte store.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                // Register 6 is the index into the jump table consulted after the next position
                // search. It is 2 for this lookup.
                ctx->SetS32(6, unchecked((int)(int)(2)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(8) + ctx->GetS32(2))));
                ctx->SetS32(4, unchecked((int)(int)(16)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 3u)), unchecked((byte)((byte)ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                bool p;
                do
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                    p = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                } while (p);
                ctx->SetS32(2, unchecked((int)(int)(4)));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (ctx->GetU64(6) == 0UL)
                {
                    ctx->SetU64(6, unchecked(ctx->GetU64(2)));
                }
                // Register 5 was reset to 0 above, so the position search runs again and gives 4
                // once more before the table can adjust it.
                ctx->SetS32(4, unchecked((int)(int)(16)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                bool r;
                do
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool q = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (q)
                    {
                        break;
                    }
                    r = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                } while (r);
                // The jump table is consulted only for indexes 0 to 4. At 5 or above, register 5
                // keeps the plain bit position and execution falls to L_001c5a9c.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(6) < 5UL ? 1 : 0)));
                bool s = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is given the table base before the test, so the branch body can add
                // its offset straight away.
                ctx->SetS32(2, unchecked((int)(int)(4915200)));
                if (!s)
                {
                    // The table entry address is base + 27632 + 4 * r6. With r6 = 2 it is base +
                    // 27640. The word loaded there is a code address, not data.
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27632)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
                    uint rdsSwitch_1;
                    rdsSwitch_1 = ctx->GetU32(4);
                    {
                        // Only three targets are handled inline. The first adds 1 to the position,
                        // the second adds 2, and the third leaves it alone. All three then
                        // continue at L_001c5a9c.
                        switch (rdsSwitch_1)
                        {
                            case 0x001c5a90u: goto L_001c5a90;
                            case 0x001c5a98u: goto L_001c5a98;
                            case 0x001c5a9cu: goto L_001c5a9c;
                        }
                        // Any other address is handed to RuntimeDispatcher.JumpIndirect, and the
                        // method returns at once. It skips the register restore at L_001c8400 and
                        // every later section.
                        RuntimeDispatcher.JumpIndirect(rdsSwitch_1, ctx, ram);
                        return;
                    }
L_001c5a90:
                    {
                    }
                    // The flag is always 1, so this target always jumps past the add-2 entry. Its
                    // net effect is position + 1.
                    int t = 1;
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    if (t != 0)
                    {
                        goto L_001c5a9c;
                    }
L_001c5a98:
                    {
                    }
                    // The middle target adds 2 and joins the common continuation.
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 2)));
                    goto L_001c5a9c;
                }
L_001c5a9c:
                {
                }
                // The adjusted position indexes the second halfword table, whose low byte goes to
                // cell byte 6. For example, position 4 with the add-1 target reads
                // descriptor+20+10.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                // Register 6 becomes 4, the index for the jump table at offset 27664 that adjusts
                // the position for byte 7.
                ctx->SetS32(6, unchecked((int)(int)(4)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(2))));
                ctx->SetS32(4, unchecked((int)(int)(16)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 6u)), unchecked((byte)((byte)ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                bool u;
                do
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                    u = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                } while (u);
                ctx->SetS32(2, unchecked((int)(int)(4)));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (ctx->GetU64(6) == 0UL)
                {
                    ctx->SetU64(6, unchecked(ctx->GetU64(2)));
                }
                ctx->SetS32(4, unchecked((int)(int)(16)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
// Same position search as above, written with labels; it stops when register 4 is odd or the 255
// countdown reaches zero. For mask 16 it again leaves register 5 at 4.
L_001c686c:
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool v = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (v || ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        goto L_001c6898;
                    }
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                    goto L_001c686c;
                }
L_001c6898:
                {
                }
                // Register 6 is 4 here, which is below 5, so the table at base+27664 is read at
                // entry 4, offset +16.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(6) < 5UL ? 1 : 0)));
                bool w = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(int)(4915200)));
                if (!w)
                {
                    // Entry address = base + 27664 + 4 * r6. Any target other than the three cases
                    // leaves through RuntimeDispatcher.JumpIndirect, like the first table.
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27664)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
                    uint rdsSwitch_2;
                    rdsSwitch_2 = ctx->GetU32(4);
                    {
                        switch (rdsSwitch_2)
                        {
                            case 0x001c5b28u: goto L_001c5b28;
                            case 0x001c5b30u: goto L_001c5b30;
                            case 0x001c5b34u: goto L_001c5b34;
                        }
                        RuntimeDispatcher.JumpIndirect(rdsSwitch_2, ctx, ram);
                        return;
                    }
L_001c5b28:
                    {
                    }
                    int x = 1;
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    if (x != 0)
                    {
                        goto L_001c5b34;
                    }
L_001c5b30:
                    {
                    }
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 2)));
                    goto L_001c5b34;
                }
L_001c5b34:
                {
                }
                // The position after the second adjustment picks the halfword in the +20 table
                // whose low byte becomes cell byte 7.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(2))));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 7u)), unchecked((byte)((byte)ctx->GetU32(3))));
                // Cell byte 2 takes the first entry of the +8 table and cell byte 4 the first
                // entry of the +20 table, with no position lookup.
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8u)))));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 2u)), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 20u)))));
                // The flag is always 1, so the filled path always jumps over the clearing step
                // that follows.
                int y = 1;
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4u)), unchecked((byte)((byte)ctx->GetU32(3))));
                if (y != 0)
                {
                    goto L_001c69d4;
                }
            }
            // Reached only when flag bit 16 is clear. AND with 239 clears bit 0x10 of cell byte 0
            // and keeps the other bits.
            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 239));
            Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
L_001c69d4:
            {
            }
            // The bit 32 section repeats the bit 16 work with mask 32. It has position 5, uses
            // jump-table indexes 1 and 3, and uses table offsets 27696 and 27728.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18)))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 32));
            bool z = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(int)(32)));
            if (!z)
            {
                ctx->SetS32(3, unchecked((int)(int)(32)));
                // Byte 0 is written as exactly 32. This replaces the 16 stored by the previous
                // section when both flags are set.
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetS32(8, unchecked((int)(ctx->GetS32(18) + 8)));
                ctx->SetS32(9, unchecked((int)(ctx->GetS32(18) + 20)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                bool aa;
                do
                {
                    ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                    aa = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                } while (aa);
                // Position search for mask 32. r4 starts at 16, and halving reaches odd 1 on the
                // fifth pass, so register 5 ends at 5.
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, unchecked((int)(int)(32)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                bool ac;
                do
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool ab = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (ab)
                    {
                        break;
                    }
                    ac = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                } while (ac);
                // Position 5 gives offset 10, so cell byte 3 comes from the halfword at
                // descriptor+18.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                // Register 6 = 1, the index for the table at offset 27696, entry address
                // base+27700.
                ctx->SetS32(6, unchecked((int)(int)(1)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(8) + ctx->GetS32(2))));
                ctx->SetS32(4, unchecked((int)(int)(32)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 3u)), unchecked((byte)((byte)ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                bool ad;
                do
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                    ad = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                } while (ad);
                ctx->SetS32(2, unchecked((int)(int)(1)));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (ctx->GetU64(6) == 0UL)
                {
                    ctx->SetU64(6, unchecked(ctx->GetU64(2)));
                }
                ctx->SetS32(4, unchecked((int)(int)(32)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                bool af;
                do
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool ae = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (ae)
                    {
                        break;
                    }
                    af = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                } while (af);
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(6) < 5UL ? 1 : 0)));
                bool ag = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(int)(4915200)));
                if (!ag)
                {
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 2)));
                    // Entry address = base + 27696 + 4 * r6. Unknown targets leave through
                    // RuntimeDispatcher.JumpIndirect.
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27696)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
                    uint rdsSwitch_3;
                    rdsSwitch_3 = ctx->GetU32(4);
                    {
                        switch (rdsSwitch_3)
                        {
                            case 0x001c5c58u: goto L_001c5c58;
                            case 0x001c5c60u: goto L_001c5c60;
                            case 0x001c5c64u: goto L_001c5c64;
                        }
                        RuntimeDispatcher.JumpIndirect(rdsSwitch_3, ctx, ram);
                        return;
                    }
L_001c5c58:
                    {
                    }
                    int ah = 1;
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    if (ah != 0)
                    {
                        goto L_001c5c64;
                    }
L_001c5c60:
                    {
                    }
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 2)));
                    goto L_001c5c64;
                }
L_001c5c64:
                {
                }
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                // Register 6 = 3, so the next lookup uses the table at offset 27728 at base+27740.
                ctx->SetS32(6, unchecked((int)(int)(3)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(2))));
                ctx->SetS32(4, unchecked((int)(int)(32)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 6u)), unchecked((byte)((byte)ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                bool ai;
                do
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                    ai = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                } while (ai);
                ctx->SetS32(2, unchecked((int)(int)(1)));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (ctx->GetU64(6) == 0UL)
                {
                    ctx->SetU64(6, unchecked(ctx->GetU64(2)));
                }
                ctx->SetS32(4, unchecked((int)(int)(32)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
L_001c6b2c:
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool aj = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (aj || ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        goto L_001c6b58;
                    }
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                    goto L_001c6b2c;
                }
L_001c6b58:
                {
                }
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(6) < 5UL ? 1 : 0)));
                bool ak = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(int)(4915200)));
                if (!ak)
                {
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 2)));
                    // Entry address = base + 27728 + 4 * r6 for the byte 7 adjustment.
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27728)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
                    uint rdsSwitch_4;
                    rdsSwitch_4 = ctx->GetU32(4);
                    {
                        switch (rdsSwitch_4)
                        {
                            case 0x001c5cf0u: goto L_001c5cf0;
                            case 0x001c5cf8u: goto L_001c5cf8;
                            case 0x001c5cfcu: goto L_001c5cfc;
                        }
                        RuntimeDispatcher.JumpIndirect(rdsSwitch_4, ctx, ram);
                        return;
                    }
L_001c5cf0:
                    {
                    }
                    int al = 1;
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    if (al != 0)
                    {
                        goto L_001c5cfc;
                    }
L_001c5cf8:
                    {
                    }
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 2)));
                    goto L_001c5cfc;
                }
L_001c5cfc:
                {
                }
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(2))));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                // As in the bit 16 section, cell bytes 7, 2 and 4 are written last from the +20
                // table, the first +8 entry and the first +20 entry.
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 7u)), unchecked((byte)((byte)ctx->GetU32(3))));
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8u)))));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 2u)), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 20u)))));
                int am = 1;
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4u)), unchecked((byte)((byte)ctx->GetU32(3))));
                if (am != 0)
                {
                    goto L_001c6c98;
                }
            }
            // Reached only when flag bit 32 is clear. AND with 223 clears bit 0x20 of cell byte 0.
            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 223));
            Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
L_001c6c98:
            {
            }
            // The bit 1 section links the cell to the row above. Set, it ORs in bit 1, fills bytes
            // 2 and 4, and sets bit 4 of the cell at row-1. Clear, it undoes those marks when the
            // cell had them.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18)))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
            bool an = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)(int)(1)));
            if (!an)
            {
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                ctx->SetS32(8, unchecked((int)(ctx->GetS32(18) + 8)));
                ctx->SetS32(9, unchecked((int)(ctx->GetS32(18) + 20)));
                // Unlike the 16 and 32 sections, this ORs bit 1 into byte 0 and keeps the bits
                // already there.
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 1));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                bool ao;
                do
                {
                    ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                    ao = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                } while (ao);
                // Mask 1 has position 0, so no search loop runs. Cell byte 2 takes the halfword at
                // descriptor+8 directly.
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(8))))));
                // Register 3 = 0 is the jump-table index. It is always below 5, so the table at
                // offset 27760 is always consulted here.
                ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, unchecked((int)(int)(1)));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 2u)), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                bool ap;
                do
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                    ap = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                } while (ap);
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(3) < 5UL ? 1 : 0)));
                bool aq = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!aq)
                {
                    ctx->SetS32(2, unchecked((int)(int)(4915200)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27760)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
                    uint rdsSwitch_5;
                    rdsSwitch_5 = ctx->GetU32(4);
                    {
                        switch (rdsSwitch_5)
                        {
                            // These targets set the position to 1 or 2 instead of adding to it.
                            // The third target leaves it at 0, selecting descriptor+20, +22 or +24
                            // for cell byte 4.
                            case 0x001c5dc8u: goto L_001c5dc8;
                            case 0x001c5dd0u: goto L_001c5dd0;
                            case 0x001c5dd4u: goto L_001c5dd4;
                        }
                        RuntimeDispatcher.JumpIndirect(rdsSwitch_5, ctx, ram);
                        return;
                    }
L_001c5dc8:
                    {
                    }
                    int ar = 1;
                    ctx->SetS32(5, unchecked((int)(int)(1)));
                    if (ar != 0)
                    {
                        goto L_001c5dd4;
                    }
L_001c5dd0:
                    {
                    }
                    ctx->SetS32(5, unchecked((int)(int)(2)));
                    goto L_001c5dd4;
                }
L_001c5dd4:
                {
                }
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                // The three calls get the descriptor and 1 in registers 4 and 5, then 1, then 1
                // and 0. The last result, from sub_001E29F8, becomes the field number.
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(2))));
                ctx->SetS32(5, unchecked((int)(int)(1)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                ctx->SetU64(31, unchecked(1859056u));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4u)), unchecked((byte)((byte)ctx->GetU32(3))));
                sub_001E2B78(ctx, ram);
                ctx->SetU64(31, unchecked(1859064u));
                ctx->SetS32(4, unchecked((int)(int)(1)));
                sub_001E2A70(ctx, ram);
                ctx->SetS32(4, unchecked((int)(int)(1)));
                ctx->SetU64(31, unchecked(1859076u));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001E29F8(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // When the field number is 4 or more, register 3 is set to 3 directly. Smaller
                // numbers extract that 2-bit field from descriptor word +4. The field number is
                // doubled first, because each field is two bits wide.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(4) < 4L ? 1 : 0)));
                bool @as = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 1)));
                if (!@as)
                {
                    int at = 1;
                    ctx->SetS32(3, unchecked((int)(int)(3)));
                    if (at != 0)
                    {
                        goto L_001c792c;
                    }
                }
                ctx->SetS32(2, unchecked((int)(int)(3)));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4u))))));
                // Example with field number 2: the shift is 4 and the mask is 3 << 4 = 48, so
                // register 3 = (word & 48) >> 4. Shifts of 0 to 6 keep bit 31 out of the mask, so
                // the arithmetic shift brings in no sign bits.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << (int)(ctx->GetU32(4) & 31))));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> (int)(ctx->GetU32(4) & 31))));
L_001c792c:
                {
                }
                // The 2-bit value is OR-ed into bits 0-1 of cell byte 1.
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 1u)))));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(3)));
                // Row 0 has no row above, so the neighbour update is skipped when row ≤ 0.
                bool au = ctx->GetS64(20) <= (long)0L;
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 1u)), unchecked((byte)((byte)ctx->GetU32(2))));
                if (au)
                {
                    goto L_001c7a24;
                }
                // Loads the row pointer for row-1 and stores it at sp+0, then addresses the same
                // column there. Example: row 3 and column 1 read the table at +8 and use cell
                // offset 8.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(20) + -1)));
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                ctx->SetS32(5, unchecked((int)(ctx->GetU32(19) << 3)));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(3));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(5))));
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(3))))));
                int av = 1;
                // Marks the upper neighbour by OR-ing bit 4 into its byte 0. The store is done at
                // the shared label L_001c7a18.
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 4));
                if (av != 0)
                {
                    goto L_001c7a18;
                }
            }
            // Reached when flag bit 1 is clear. Nothing happens unless cell byte 0 still has bit 1
            // set from an earlier update.
            ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(3) & 1));
            bool aw = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(3) & 254));
            if (aw)
            {
                goto L_001c7a24;
            }
            bool ax = ctx->GetS64(20) <= (long)0L;
            // The cleared byte is stored before the row test, so the cell loses bit 1 even in row
            // 0, where no neighbour exists.
            Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
            if (ax)
            {
                goto L_001c7a24;
            }
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(20) + -1)));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
            ctx->SetS32(5, unchecked((int)(ctx->GetU32(19) << 3)));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12u))))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(3));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(5))));
            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(3))))));
            // The upper neighbour's byte 7 is zeroed and its bit 4 is cleared (AND 251). The
            // clearing is written back at L_001c7a18.
            Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 7u)), unchecked((byte)((byte)ctx->GetU32(0))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 251));
L_001c7a18:
            {
            }
            // Shared store for both bit 1 paths. Register 3 holds the neighbour cell address and
            // register 2 holds its new byte 0.
            Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(3))), unchecked((byte)((byte)ctx->GetU32(2))));
L_001c7a24:
            {
            }
            // The bit 2 section does for the column to the left what the bit 1 section does for
            // the row above. It writes cell bytes 3 and 5, bits 2-3 of byte 1, and bit 8 of the
            // left neighbour.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18)))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 2));
            bool ay = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)(int)(2)));
            if (!ay)
            {
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                ctx->SetS32(8, unchecked((int)(ctx->GetS32(18) + 8)));
                ctx->SetS32(9, unchecked((int)(ctx->GetS32(18) + 20)));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 2));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                bool az;
                do
                {
                    ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                    az = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -1)));
                } while (az);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, unchecked((int)(int)(2)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                bool bb;
                do
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool ba = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (ba)
                    {
                        break;
                    }
                    bb = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                } while (bb);
                // With mask 2, register 4 starts at 1, which is already odd, so the position is 1.
                // Cell byte 3 takes the halfword at descriptor+10.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(8) + ctx->GetS32(2))));
                ctx->SetS32(4, unchecked((int)(int)(2)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 3u)), unchecked((byte)((byte)ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                bool bc;
                do
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                    bc = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                } while (bc);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, unchecked((int)(int)(2)));
                ctx->SetS32(3, unchecked((int)(255)));
                // Register 6 records whether index r7 = 0 is below 5 before the search loop runs.
                // The loop does not touch register 6, so the flag survives it.
                ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(7) < 5UL ? 1 : 0)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
L_001c7be0:
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool bd = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (bd || ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        goto L_001c7c0c;
                    }
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                    goto L_001c7be0;
                }
L_001c7c0c:
                {
                }
                bool be = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(int)(4915200)));
                if (!be)
                {
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(7) << 2)));
                    // Entry address = base + 27792 + 4 * r7. From position 1 the targets give 2, 3
                    // or 1, selecting descriptor+24, +26 or +22 for cell byte 5.
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27792)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
                    uint rdsSwitch_6;
                    rdsSwitch_6 = ctx->GetU32(4);
                    {
                        switch (rdsSwitch_6)
                        {
                            case 0x001c5fb4u: goto L_001c5fb4;
                            case 0x001c5fbcu: goto L_001c5fbc;
                            case 0x001c5fc0u: goto L_001c5fc0;
                        }
                        RuntimeDispatcher.JumpIndirect(rdsSwitch_6, ctx, ram);
                        return;
                    }
L_001c5fb4:
                    {
                    }
                    int bf = 1;
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    if (bf != 0)
                    {
                        goto L_001c5fc0;
                    }
L_001c5fbc:
                    {
                    }
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 2)));
                    goto L_001c5fc0;
                }
L_001c5fc0:
                {
                }
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(2))));
                // This time the calls pass 2 as the second and sole argument, so sub_001E29F8 can
                // return a different field number than in the bit 1 section.
                ctx->SetS32(5, unchecked((int)(int)(2)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                ctx->SetU64(31, unchecked(1859548u));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 5u)), unchecked((byte)((byte)ctx->GetU32(3))));
                sub_001E2B78(ctx, ram);
                ctx->SetU64(31, unchecked(1859556u));
                ctx->SetS32(4, unchecked((int)(int)(2)));
                sub_001E2A70(ctx, ram);
                ctx->SetS32(4, unchecked((int)(int)(2)));
                ctx->SetU64(31, unchecked(1859568u));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001E29F8(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(4) < 4L ? 1 : 0)));
                bool bg = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 1)));
                if (!bg)
                {
                    int bh = 1;
                    ctx->SetS32(3, unchecked((int)(int)(3)));
                    if (bh != 0)
                    {
                        goto L_001c7cdc;
                    }
                }
                ctx->SetS32(2, unchecked((int)(int)(3)));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << (int)(ctx->GetU32(4) & 31))));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> (int)(ctx->GetU32(4) & 31))));
L_001c7cdc:
                {
                }
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 1u)))));
                // The field is shifted left by 2 into bits 2-3 of cell byte 1. For example, field
                // value 3 ORs in 12.
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(3)));
                // Column 0 has no left neighbour, so the linked update is skipped when column ≤ 0.
                bool bi = ctx->GetS64(19) <= (long)0L;
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 1u)), unchecked((byte)((byte)ctx->GetU32(2))));
                if (bi)
                {
                    goto L_001c7e24;
                }
                // Re-reads this row's pointer and addresses column-1. Example: column 2 gives
                // offset (2-1)*8 = 8 within the row.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(20) << 2)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(19) + -1)));
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12u))))));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 3)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(3));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(3))))));
                int bj = 1;
                // OR-s bit 8 into the left neighbour's byte 0. The store happens at L_001c7e18.
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 8));
                if (bj != 0)
                {
                    goto L_001c7e18;
                }
            }
            // Flag bit 2 clear: acts only when cell byte 0 still has bit 2. It clears that bit
            // (AND 253), and then, if a left neighbour exists, zeroes its byte 6 and clears its
            // bit 8.
            ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(3) & 2));
            bool bk = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(3) & 253));
            if (bk)
            {
                goto L_001c7e24;
            }
            bool bl = ctx->GetS64(19) <= (long)0L;
            Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
            if (bl)
            {
                goto L_001c7e24;
            }
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(20) << 2)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(19) + -1)));
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12u))))));
            ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 3)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(3));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(3))))));
            Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 6u)), unchecked((byte)((byte)ctx->GetU32(0))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 247));
L_001c7e18:
            {
            }
            // Shared store for both bit 2 paths, writing register 2 to the left neighbour's byte
            // 0.
            Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(3))), unchecked((byte)((byte)ctx->GetU32(2))));
L_001c7e24:
            {
            }
            // The bit 4 section links the cell to the row below. Set, it ORs in bit 4 and fills
            // byte 7; if a lower row exists, it sets bit 1 and bytes 1 and 2 of that neighbour.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18)))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 4));
            bool bm = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 3 = 0 is the jump-table index. It is always below 5, so the table at offset
            // 27824 is always read.
            ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bm)
            {
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                ctx->SetS32(4, unchecked((int)(int)(4)));
                ctx->SetS32(9, unchecked((int)(ctx->GetS32(18) + 20)));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 4));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                bool bn;
                do
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                    bn = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                } while (bn);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(6, unchecked((int)(int)(4)));
                ctx->SetS32(4, unchecked((int)(255)));
                ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(3) < 5UL ? 1 : 0)));
                // Register 6 starts at 4 >> 1 = 2. It becomes odd after one halving, so the
                // position is 2; table targets give 3, 4 or 2.
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) >> 1)));
L_001c7fb4:
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(6) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool bo = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                    if (bo || ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        goto L_001c7fe0;
                    }
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) >> 1)));
                    goto L_001c7fb4;
                }
L_001c7fe0:
                {
                }
                bool bp = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(int)(4915200)));
                if (!bp)
                {
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27824)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
                    uint rdsSwitch_7;
                    rdsSwitch_7 = ctx->GetU32(4);
                    {
                        switch (rdsSwitch_7)
                        {
                            case 0x001c6144u: goto L_001c6144;
                            case 0x001c614cu: goto L_001c614c;
                            case 0x001c6150u: goto L_001c6150;
                        }
                        RuntimeDispatcher.JumpIndirect(rdsSwitch_7, ctx, ram);
                        return;
                    }
L_001c6144:
                    {
                    }
                    int bq = 1;
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    if (bq != 0)
                    {
                        goto L_001c6150;
                    }
L_001c614c:
                    {
                    }
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 2)));
                    goto L_001c6150;
                }
L_001c6150:
                {
                }
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(2))));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                // The adjusted position indexes the +20 table, and the low byte goes to cell byte
                // 7. Position 2 reads descriptor+24.
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 7u)), unchecked((byte)((byte)ctx->GetU32(3))));
                // The last valid row is the row count minus 1, from word +16 of the first
                // argument. For example, with 5 rows the neighbour update runs only for rows 0 to
                // 3.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 16u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0)));
                bool br = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(20) + 1)));
                if (br)
                {
                    goto L_001c8234;
                }
                // Addresses row+1, same column. The neighbour's address is kept in register 17
                // because the three calls below come before its byte 1 update.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                ctx->SetS32(5, unchecked((int)(ctx->GetU32(19) << 3)));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12u))))));
                ctx->SetS32(6, unchecked((int)(int)(4)));
                ctx->SetS32(8, unchecked((int)(ctx->GetS32(18) + 8)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(3));
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(5))));
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(17))))));
                // OR-s bit 1 into the lower neighbour's byte 0, the bit that the bit 1 section
                // sets from that neighbour's side.
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 1));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(17))), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(6) + -1)));
                bool bs;
                do
                {
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) & ctx->GetU64(2)));
                    bs = !(ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(6) + -1)));
                } while (bs);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, unchecked((int)(int)(4)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
L_001c810c:
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool bt = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (bt || ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        goto L_001c8138;
                    }
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                    goto L_001c810c;
                }
L_001c8138:
                {
                }
                // Position 2 reads the halfword at descriptor+12 into the lower neighbour's byte
                // 2. The following calls pass 4.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(8) + ctx->GetS32(2))));
                ctx->SetS32(5, unchecked((int)(int)(4)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                ctx->SetU64(31, unchecked(1860112u));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 2u)), unchecked((byte)((byte)ctx->GetU32(3))));
                sub_001E2B78(ctx, ram);
                ctx->SetU64(31, unchecked(1860120u));
                ctx->SetS32(4, unchecked((int)(int)(4)));
                sub_001E2A70(ctx, ram);
                ctx->SetS32(4, unchecked((int)(int)(4)));
                ctx->SetU64(31, unchecked(1860132u));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001E29F8(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(4) < 4L ? 1 : 0)));
                bool bu = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 1)));
                if (!bu)
                {
                    int bv = 1;
                    ctx->SetS32(3, unchecked((int)(int)(3)));
                    if (bv != 0)
                    {
                        goto L_001c8210;
                    }
                }
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4u))))));
                ctx->SetS32(2, unchecked((int)(int)(3)));
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << (int)(ctx->GetU32(4) & 31))));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> (int)(ctx->GetU32(4) & 31))));
L_001c8210:
                {
                }
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 1u)))));
                // The field value goes unshifted into bits 0-1 of the lower neighbour's byte 1,
                // the same place the bit 1 section uses for its own cell.
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(3)));
                int bw = 1;
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 1u)), unchecked((byte)((byte)ctx->GetU32(2))));
                if (bw != 0)
                {
                    goto L_001c8234;
                }
            }
            // Flag bit 4 clear: if cell byte 0 has bit 4, that bit is cleared. Then, when a lower
            // row exists, the neighbour's byte 4 is zeroed and its bit 1 is cleared.
            ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(3) & 4));
            bool bx = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, unchecked(ctx->GetU64(3) & 251));
            if (!bx)
            {
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 16u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0)));
                bool by = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(20) + 1)));
                if (!by)
                {
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                    ctx->SetS32(5, unchecked((int)(ctx->GetU32(19) << 3)));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12u))))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(3));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(5))));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(3))))));
                    Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4u)), unchecked((byte)((byte)ctx->GetU32(0))));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 254));
                    Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(3))), unchecked((byte)((byte)ctx->GetU32(2))));
                }
            }
L_001c8234:
            {
            }
            // The bit 8 section links the cell to the column on the right, mirroring the bit 4
            // section with bit 2 on the neighbour and with bits 2-3 of its byte 1.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18)))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 8));
            bool bz = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bz)
            {
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                ctx->SetS32(4, unchecked((int)(int)(8)));
                ctx->SetS32(9, unchecked((int)(ctx->GetS32(18) + 20)));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 8));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                bool ca;
                do
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                    ca = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -1)));
                } while (ca);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(6, unchecked((int)(int)(8)));
                ctx->SetS32(4, unchecked((int)(255)));
                ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(3) < 5UL ? 1 : 0)));
                // Register 6 starts at 4. It reaches odd 1 after two halvings, so the position is
                // 3; targets of the table at 27856 give 4, 5 or 3.
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) >> 1)));
L_001c838c:
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(6) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool cb = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                    if (cb || ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        goto L_001c83b8;
                    }
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) >> 1)));
                    goto L_001c838c;
                }
L_001c83b8:
                {
                }
                bool cc = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(int)(4915200)));
                if (!cc)
                {
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27856)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
                    uint rdsSwitch_8;
                    rdsSwitch_8 = ctx->GetU32(4);
                    {
                        switch (rdsSwitch_8)
                        {
                            case 0x001c634cu: goto L_001c634c;
                            case 0x001c6354u: goto L_001c6354;
                            case 0x001c6358u: goto L_001c6358;
                        }
                        RuntimeDispatcher.JumpIndirect(rdsSwitch_8, ctx, ram);
                        return;
                    }
L_001c634c:
                    {
                    }
                    int cd = 1;
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    if (cd != 0)
                    {
                        goto L_001c6358;
                    }
L_001c6354:
                    {
                    }
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 2)));
                    goto L_001c6358;
                }
L_001c6358:
                {
                }
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(9) + ctx->GetS32(2))));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                // The adjusted position selects the +20 table entry for cell byte 6. Position 3
                // reads descriptor+26.
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 6u)), unchecked((byte)((byte)ctx->GetU32(3))));
                // The last valid column is the column count minus 1, from word +20 of the first
                // argument. The right neighbour is updated only for smaller columns.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 20u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0)));
                bool ce = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is set to row * 4 before the test, so the row-pointer lookup inside
                // can use it directly.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(20) << 2)));
                if (ce)
                {
                    goto L_001c8400;
                }
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(19) + 1)));
                ctx->SetS32(7, unchecked((int)(int)(8)));
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12u))))));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 3)));
                ctx->SetS32(8, unchecked((int)(ctx->GetS32(18) + 8)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(3));
                // Register 16 is reassigned to the right neighbour, column+1. The current cell is
                // not written again after this point, and the saved register 16 is reloaded in the
                // epilogue.
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 2));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(2))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(7) + -1)));
                bool cf;
                do
                {
                    ctx->SetU64(7, unchecked(ctx->GetU64(7) & ctx->GetU64(2)));
                    cf = !(ctx->GetU64(7) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(7) + -1)));
                } while (cf);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, unchecked((int)(int)(8)));
                ctx->SetS32(3, unchecked((int)(255)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
L_001c84d8:
                {
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    bool cg = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 1)));
                    if (cg || ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        goto L_001c8504;
                    }
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 1)));
                    goto L_001c84d8;
                }
L_001c8504:
                {
                }
                // Position 3 reads the halfword at descriptor+14 into the right neighbour's byte
                // 3. The calls below pass 8.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 1)));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(8) + ctx->GetS32(2))));
                ctx->SetS32(5, unchecked((int)(int)(8)));
                ctx->SetZ32(3, unchecked((uint)(uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                ctx->SetU64(31, unchecked(1860632u));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 3u)), unchecked((byte)((byte)ctx->GetU32(3))));
                sub_001E2B78(ctx, ram);
                ctx->SetU64(31, unchecked(1860640u));
                ctx->SetS32(4, unchecked((int)(int)(8)));
                sub_001E2A70(ctx, ram);
                ctx->SetS32(4, unchecked((int)(int)(8)));
                ctx->SetU64(31, unchecked(1860652u));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001E29F8(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(4) < 4L ? 1 : 0)));
                bool ch = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 1)));
                if (!ch)
                {
                    int ci = 1;
                    ctx->SetS32(3, unchecked((int)(int)(3)));
                    if (ci != 0)
                    {
                        goto L_001c84f8;
                    }
                }
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4u))))));
                ctx->SetS32(2, unchecked((int)(int)(3)));
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << (int)(ctx->GetU32(4) & 31))));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> (int)(ctx->GetU32(4) & 31))));
L_001c84f8:
                {
                }
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 1u)))));
                // The field is shifted into bits 2-3 of the right neighbour's byte 1, matching
                // where the bit 2 section stores its own field.
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(3)));
                int cj = 1;
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 1u)), unchecked((byte)((byte)ctx->GetU32(2))));
                if (cj != 0)
                {
                    goto L_001c8400;
                }
            }
            // Flag bit 8 clear: if cell byte 0 has bit 8, that bit is cleared. Then, when a right
            // neighbour exists, its byte 5 is zeroed and its bit 2 is cleared (AND 253).
            ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(3) & 8));
            bool ck = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, unchecked(ctx->GetU64(3) & 247));
            if (!ck)
            {
                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), unchecked((byte)((byte)ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 20u))))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0)));
                bool cl = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(20) << 2)));
                if (!cl)
                {
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 36u))))));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(19) + 1)));
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12u))))));
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 3)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetU32(3));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(3))))));
                    Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 5u)), unchecked((byte)((byte)ctx->GetU32(0))));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 253));
                    Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(3))), unchecked((byte)((byte)ctx->GetU32(2))));
                }
            }
        }
// Every path that did not leave through RuntimeDispatcher.JumpIndirect ends here, including the
// gated-off path.
L_001c8400:
        {
        }
        // Reloads registers 16 to 21 from the offsets they were saved at, then the return address
        // from sp+16.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u))));
        // Releases the 128-byte frame reserved on entry.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 128)));
        // Hands the restored return address to RuntimeDispatcher.OnReturn instead of returning to
        // a C# caller chain.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
