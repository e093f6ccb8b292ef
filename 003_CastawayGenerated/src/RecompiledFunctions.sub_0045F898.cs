/*
 * Walks a two-dimensional grid of 8-, 16- or 32-bit elements belonging to the object passed in
 * register 4. Each element is split into four small fields, those fields go through sub_00464238,
 * and the repacked result is written back in place. Guest registers live in ctx and guest memory
 * in ram; register 29 serves as the stack pointer, 31 as the return link, and register 0 as zero.
 * Before the grid pass, sub_004642F8 runs and two routines reached through the table at object
 * offset 0x24 are invoked, the second supplying the element base address. Afterwards a third table
 * routine runs, then sub_00464350 gets the object and sub_004642F8's earlier result.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {

        // Function: 0045F898 (known)
        public static unsafe void sub_0045F898(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher answers true for this entry address, the whole body is skipped,
            // so no frame is pushed and nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x0045F898, ctx, ram)) return;


            // Reserves a 0xD0-byte frame. Every save slot below is an offset into it, and the
            // epilogue adds the same amount back.
            ctx->SetS32(29, ctx->GetS32(29) + -0xD0);

            // Full 128-bit saves of registers 16 to 23 and 30 keep their upper halves intact,
            // since the body overwrites all of them.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(18));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(16));

            // Keeps the object pointer in register 18 so it survives the calls below, which reuse
            // register 4 for their own arguments.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(17));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(19));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(20));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(21));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(22));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(23));

            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(30));

            // A zero object pointer skips all work and goes straight to the epilogue. The link
            // register is still saved first, so both paths restore the same slots.
            bool isNull = ctx->GetU64(18) == ctx->GetU64(0);

            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            if (!isNull) {

                // Each call is preceded by loading the link register with a fixed address, so the
                // callee's own return handling receives a defined value.
                ctx->SetU64(31, 0x45F8D4);

                // Register 22 is the row counter, zeroed here before any call so the grid loop
                // starts at row 0.
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));

                sub_004642F8(ctx, ram);

                // Parks sub_004642F8's result in the frame at 0x2C, because register 2 is
                // overwritten by the later calls. It is reloaded only as the second argument to
                // sub_00464350.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x2C, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x24));
                // The table entry at 0x38 holds a signed 16-bit adjustment applied to the object
                // pointer; the word at 0x3C is the routine to call. With an adjustment of -8, the
                // routine receives object minus 8.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3C));
                uint firstTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x45F8F0);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x24));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // The second table routine gets a zero in register 5 and two frame addresses, 36
                // and 40, in registers 6 and 7.
                ctx->SetS32(6, ctx->GetS32(29) + 36);
                ctx->SetS32(7, ctx->GetS32(29) + 40);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x40));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x44));
                uint secondTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x45F910);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);

                ctx->SetZ32(30, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x12));
                // The second routine's return value becomes the element base address in register
                // 20, used for every element read and write in the loop.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // Columns come from offset 0x10, rows from 0x12 and the element width in bits from
                // the byte at 0x1A. Only widths 8, 16 and 32 change anything.
                ctx->SetZ32(21, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x10));
                bool noRows = ctx->GetU64(30) == ctx->GetU64(0);
                ctx->SetZ32(19, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x1A));
                if (!noRows) {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    bool moreRows;
                    do {
                        bool noColumns = ctx->GetU64(21) == ctx->GetU64(0);
                        // The next row number is computed into register 23 before the column loop
                        // and copied back into register 22 only after it, so the multiplication
                        // inside always sees the current row.
                        ctx->SetS32(23, ctx->GetS32(22) + 1);
                        if (!noColumns) {
                            // The element index is row times column count plus column. LO and HI
                            // are also set to the product's halves, matching what the multiply
                            // leaves behind in those registers.
                            long rowStart = (long)ctx->GetS32(22) * (long)ctx->GetS32(21);
                            ctx->LO = (ulong)(int)rowStart;
                            ctx->HI = (ulong)(int)(rowStart >> 32);
                            ctx->SetS32(3, (int)rowStart);
                            bool moreColumns;
                            do {
                                ctx->SetS32(2, 8);
                                bool notByte = !(ctx->GetU64(19) == ctx->GetU64(2));
                                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(17));
                                if (!notByte) {
                                    ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(16));
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    // 8-bit case: the byte splits into its low nibble at frame
                                    // offset 0 and its high nibble shifted right by 2 at offset 1,
                                    // with offsets 2 and 3 zeroed. For 0xA7, offset 0 gets 7 and
                                    // offset 1 gets 0x28.
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(2));
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(3) & 0xF0);
                                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                                    ctx->SetU64(3, ctx->GetU64(3) & 0xF);
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 2));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(2));
                                    ctx->SetU64(31, 0x45F97C);
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32(6));
                                    // sub_00464238 takes the four input bytes at the frame base in
                                    // register 4 and is given frame offset 16 in register 5, from
                                    // which four result bytes are read back.
                                    sub_00464238(ctx, ram);
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17));
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16));
                                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 18));
                                    // The four results are packed as r0 | r1<<2 | r2<<4 | r3<<6,
                                    // where r0 to r3 are the bytes at offsets 16 to 19. The value
                                    // is stored both at frame offset 32 and back into the element.
                                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 19));
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                    ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                    ctx->SetS32(5, (int)ctx->GetU32(5) << 6);
                                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32, (byte)ctx->GetU32(2));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
                                } else {
                                    // Register 2 is set to 16 for the halfword test, then
                                    // immediately to 32 so the following else-if compares the
                                    // width against 32.
                                    ctx->SetS32(2, 16);
                                    bool notHalf = !(ctx->GetU64(19) == ctx->GetU64(2));
                                    ctx->SetS32(2, 32);
                                    if (!notHalf) {
                                        // 16-bit case: the index is doubled to form a byte offset.
                                        // The halfword splits into four nibbles, lowest first, so
                                        // 0x1234 yields 4, 3, 2, 1 at frame offsets 0 to 3.
                                        ctx->SetS32(16, (int)ctx->GetU32(16) << 1);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(20));
                                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetU64(3, ctx->GetU64(2) & 0xF0);
                                        ctx->SetU64(6, ctx->GetU64(2) & 0xF00);
                                        ctx->SetS32(7, (int)(ctx->GetU32(2) >> 12));
                                        ctx->SetS32(3, (int)(ctx->GetU32(3) >> 4));
                                        ctx->SetU64(2, ctx->GetU64(2) & 0xF);
                                        ctx->SetS32(6, (int)(ctx->GetU32(6) >> 8));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(3));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(6));
                                        ctx->SetU64(31, 0x45F9FC);
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32(7));
                                        sub_00464238(ctx, ram);
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17));
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16));
                                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 18));
                                        // Results are packed as four nibbles, r0 | r1<<4 | r2<<8 |
                                        // r3<<12, stored at frame offset 34 and written back to
                                        // the element.
                                        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
                                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 19));
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                        ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                        ctx->SetS32(5, (int)ctx->GetU32(5) << 12);
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 34, (ushort)ctx->GetU32(2));
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(2));
                                    } else if (ctx->GetU64(19) == ctx->GetU64(2)) {
                                        // 32-bit case: the index is multiplied by 4. The word
                                        // splits into bytes, lowest first, so 0x11223344 places
                                        // 0x44, 0x33, 0x22 and 0x11 at frame offsets 0 to 3.
                                        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(20));
                                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetU64(2, ctx->GetU64(6) & 0xFF00);
                                        ctx->SetS32(3, (int)(ctx->GetU32(6) >> 16));
                                        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 8));
                                        ctx->SetU64(3, ctx->GetU64(3) & 0xFF);
                                        ctx->SetS32(7, (int)(ctx->GetU32(6) >> 24));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(2));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(3));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32(7));
                                        ctx->SetU64(31, 0x45FA74);
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(6));
                                        sub_00464238(ctx, ram);
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 19));
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 18));
                                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17));
                                        // Results are reassembled little-endian: offset 16 is the
                                        // low byte and offset 19 the high byte, before the word is
                                        // stored back.
                                        ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16));
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                        ctx->SetS32(4, (int)ctx->GetU32(4) << 8);
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                    }
                                }
                                // The column counter advances for every width, including unhandled
                                // ones. Because the loop is a do-while, it is entered only after
                                // the zero-column check above.
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(21) ? 1UL : 0UL);
                                moreColumns = !(ctx->GetU64(2) == ctx->GetU64(0));
                                // The row start is recomputed at the end of each column step. The
                                // next pass therefore reads it from register 3, since the width
                                // branches reuse that register.
                                long nextRowStart = (long)ctx->GetS32(22) * (long)ctx->GetS32(21);
                                ctx->LO = (ulong)(int)nextRowStart;
                                ctx->HI = (ulong)(int)(nextRowStart >> 32);
                                ctx->SetS32(3, (int)nextRowStart);
                            } while (moreColumns);
                        }
                        // The row counter takes the value prepared in register 23, and the column
                        // counter is reset to 0 for the next row. Rows continue while the unsigned
                        // row number is below the row count.
                        ctx->SetU64(22, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(22) < ctx->GetU64(30) ? 1UL : 0UL);
                        moreRows = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    } while (moreRows);
                }

                // The table pointer is reloaded from the object because register 2 was clobbered.
                // The third routine comes from entries 0x70 and 0x74, with the same signed
                // adjustment scheme applied to the object pointer.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x24));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x70));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x74));
                uint thirdTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x45FAD4);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);

                // The value saved after sub_004642F8 returns as register 5, and the object as
                // register 4, for sub_00464350.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x2C));
                ctx->SetU64(31, 0x45FAE0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00464350(ctx, ram);
            }

            // The epilogue mirrors the prologue slot for slot. It restores the callee-saved
            // registers and the link, pops the 0xD0-byte frame, and hands the restored link
            // address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 0xD0);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
