/*
 * Packs a record read through register 4 into a byte stream at the address in register 5, writing
 * twelve fields back to back with no gaps. One-byte fields come from source offsets 0, 1, 2, 8, 18
 * and 19, and two-byte fields from offsets 4, 6, 10, 12, 14 and 16, so source bytes 3 and 9 are
 * dropped and 18 bytes are written. Each field is first stored to a stack slot, then copied to a
 * write cursor kept in the stack word at sp+32. That cursor is advanced by the previous field's
 * size before the next copy, and the byte count written, masked to 8 bits, is left in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // 0x0045FB10
        public static unsafe void sub_0045FB10(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher's entry check returns true, the method returns at once, before the
            // stack pointer is lowered, so the frame adjustment and the final OnReturn call only
            // happen on the path that runs the body.
            if (RuntimeDispatcher.CheckEntry(0x0045FB10u, ctx, ram)) return;

            // Set by each field's alignment test and reused for all twelve fields; it is true only
            // when the destination address ORed with the field length has both low bits clear.
            bool aligned;

            // Register 29 serves as the stack pointer: 48 bytes are reserved here and given back
            // just before returning, with sp+0 and sp+16 used as staging slots and sp+32 as the
            // cursor word.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // The first field is loaded before the cursor is set up; the source pointer in
            // register 4 is read at fixed offsets throughout and is never advanced.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0));
            // Registers 8 and 9 both point at the cursor word at sp+32; the first cursor update
            // goes through register 8 and every later one through register 9.
            ctx->SetS32(8, ctx->GetS32(29) + 32);
            // Alignment test for a one-byte field: the destination in register 5 is ORed with the
            // length 1 and only the low two bits are kept, e.g. destination 0x1000 gives (0x1000 |
            // 1) & 3 = 1, which selects the byte loop.
            ctx->SetU64(2, ctx->GetU64(5) | 1UL);
            // Register 0 is the zero register, so adding it acts as a plain move; the same pattern
            // sets up pointers in every branch below.
            ctx->SetU64(9, ctx->GetU64(8) + ctx->GetU64(0));
            // Stages the first field at sp+0; the copy loop reads it back from there one byte at a
            // time, and a byte-wise copy works at any destination alignment.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            // The starting destination becomes the write cursor stored at sp+32, while register 5
            // itself is left unchanged for the whole method, so it still holds the start when the
            // final length is computed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(5));
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 7 is the loop counter, set to the field length in bytes; the do-while runs
            // its body once before testing, so a count of 1 copies exactly one byte.
            ctx->SetS32(7, 1);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(10, ctx->GetS32(29) + 16);
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                // Destination register 6 starts at the cursor, and source register 3 starts at the
                // staging slot sp+0.
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                // Register 10 is set to sp+16 on both branches because the two-byte field from
                // source offset 4 is later staged at sp+16 and copied from there through register
                // 10.
                ctx->SetS32(10, ctx->GetS32(29) + 16);
                bool more;
                do
                {
                    // Each pass moves one byte from the staging slot to the destination, bumps
                    // both pointers by 1 and counts register 7 down; the loop stops when the count
                    // reaches zero.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            // Re-reads the cursor from sp+32; the copy loop advanced only its own pointer
            // registers, so this stored word is the one cursor that carries over from field to
            // field.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));

            // The next field is loaded while the cursor is being updated; its staging store at
            // sp+0 comes only after the previous copy has finished reading that slot.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
            // Advances the cursor by the size of the field just written, 1 here, and stores it
            // back before the next copy reads it.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            // The second field's destination is the updated cursor, e.g. start 0x1000 has become
            // 0x1001.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            // The alignment test now uses the cursor just reloaded into register 3 rather than
            // register 5, so it follows the cursor as it moves.
            ctx->SetU64(2, ctx->GetU64(3) | 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 1);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // Third field, one byte from source offset 2; the cursor reaches start+2 before its
            // copy.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 1);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            // From here on the cursor is read through register 9, which holds the same address,
            // sp+32, as register 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // Fourth field, two bytes from source offset 4, so source byte 3 is skipped and never
            // reaches the output.
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4));
            // Adds 1 for the third field, placing this two-byte field at start+3.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            // Unlike the other fields, this one is staged at sp+16 rather than sp+0, which is why
            // the copy below reads through register 10.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            // Alignment test with length 2: for start 0x1000 the destination is 0x1003, and
            // (0x1003 | 2) & 3 = 3, so the byte loop copies the two bytes one at a time.
            ctx->SetU64(2, ctx->GetU64(3) | 2UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            // A count of 2 makes the byte loop run twice; the halfword's bytes are copied in the
            // order they sit in the staging slot, so the output keeps that byte order.
            ctx->SetS32(7, 2);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while (more);
            }
            else
            {
                // In this copy register 6 is the source (sp+16) and register 3, already holding
                // the cursor, is the destination, the reverse of the register roles used for the
                // other fields.
                ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6));
            // Advances by 2 for the two-byte field just written, so the fifth field, from source
            // offset 6, lands at start+5.
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            // Staged at sp+0 again; this two-byte store overwrites the slot that earlier held the
            // one-byte fields.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 2UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 2);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // One-byte field from source offset 8, written at start+7.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 8));
            // The preceding field was two bytes, so the cursor moves by 2.
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 1);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // Two-byte field from source offset 10, skipping source byte 9; the cursor first moves
            // by 1 for the byte from offset 8, reaching start+8.
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 10));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 2UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 2);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // Two-byte field from offset 12, written at start+10.
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 12));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 2UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 2);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // Two-byte field from offset 14, written at start+12.
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 14));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 2UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 2);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // Two-byte field from offset 16, written at start+14.
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 16));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 2UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 2);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // One-byte field from offset 18, written at start+16 after the cursor moves by 2 for
            // the previous halfword.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 18));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 1);
            if (aligned)
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                } while (more);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            // Last field, one byte from offset 19, written at start+17; register 4 is not read
            // again after this load.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 19));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(2, ctx->GetU64(3) | 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 3UL);
            aligned = ctx->GetU64(2) == ctx->GetU64(0);
            // The last copy counts with register 6 and writes through register 4 instead of
            // registers 7 and 6, which works because the source pointer in register 4 has no
            // further use.
            ctx->SetS32(6, 1);
            if (aligned)
            {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    more = ctx->GetU64(6) != ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                } while (more);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                    more = ctx->GetU64(6) != ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                } while (more);
            }
            // The cursor is advanced one final time for the last one-byte field, so it ends just
            // past the 18th byte written.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));

            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            // The result is the final cursor minus the unchanged start in register 5: with start
            // 0x1000 the cursor ends at 0x1012, giving 18, the sum 1+1+1+2+2+1+2+2+2+2+1+1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
            // Only the low 8 bits of the difference are kept, so 18 stays 18; the value is left in
            // register 2 for the caller.
            ctx->SetU64(2, ctx->GetU64(2) & 255UL);
            // Releases the 48-byte frame reserved on entry; the staged values and the cursor word
            // below the restored stack pointer are not cleared.
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            // Control goes back through the dispatcher, using the return address held in register
            // 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
