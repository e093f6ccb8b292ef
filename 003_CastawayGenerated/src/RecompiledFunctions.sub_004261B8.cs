/*
 * Fills out and submits a two-pass sequence of calls over a grid of 16-unit cells on a MIPS-style
 * register context, with register 29 as the stack pointer and register 31 as the return address.
 * It reads sizes from a fixed memory block at 0x00594FD0 and from a structure whose address
 * arrives in register 4. It rounds those sizes into row and column counts and centring offsets,
 * and parks them in a 208-byte stack frame. Each pass makes a fixed header of calls, one group of
 * calls per in-range grid cell, and a closing group. Every call receives the frame base in
 * register 4 and its other operands in registers 5 to 9.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// On entry register 4 must hold the structure address. Fields are read at offsets 0x00, 0x04,
    /// 0x10, 0x14, 0x58, 0x5C and 0x98.
    /// </summary>
    public static unsafe void sub_004261B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, nothing is touched and the frame
        // is never built.
        if (RuntimeDispatcher.CheckEntry(0x004261B8u, ctx, ram)) return;
        // Frame layout: 0x10 holds the argument, 0x14 the column limit, 0x18 and 0x1C the two
        // offsets, 0x20 a 64-bit value, 0x28 the pass counter, and 0x2C the table address. 0x30 to
        // 0xCF holds the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) - 208);
        ctx->SetS32(2, 0x00590000);
        // Registers 16 to 23 and 30 are saved as full 128-bit values and register 31 as 64 bits.
        // The loops overwrite all of them, and the caller gets them back from these slots just
        // before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(22));
        ctx->SetS32(2, ctx->GetS32(2) + 0x4FD0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(23));
        ctx->SetS32(7, -1);
        // The argument is stashed because register 4 is reused as the first operand of every call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        // Register 30 and register 16 are two sizes read from the fixed block. Register 2 reached
        // that block's base address in two steps.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x18u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x39Cu));
        ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x10u));
        // Each add-and-select pair below is a signed division that truncates toward zero. The bias
        // is kept only when the value is negative. For example, 100/16 gives 100>>4 = 6, and
        // -20/16 gives (-20+15)>>4 = -1.
        ctx->SetS32(10, ctx->GetS32(30) + 63);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x14u));
        ctx->SetS32(2, ctx->GetS32(16) + 15);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(8, ctx->GetS64(7) < ctx->GetS64(16) ? 1UL : 0UL);
        ctx->SetS32(9, ctx->GetS32(15) + 15);
        ctx->SetU64(14, ctx->GetS64(7) < ctx->GetS64(15) ? 1UL : 0UL);
        ctx->SetS32(6, ctx->GetS32(30) + 126);
        ctx->SetU64(13, ctx->GetS64(7) < ctx->GetS64(10) ? 1UL : 0UL);
        ctx->SetS32(5, ctx->GetS32(3) + 15);
        ctx->SetU64(11, ctx->GetS64(7) < ctx->GetS64(3) ? 1UL : 0UL);
        ctx->SetS32(4, ctx->GetS32(30) + 15);
        ctx->SetU64(12, ctx->GetS64(7) < ctx->GetS64(30) ? 1UL : 0UL);
        if (ctx->GetU64(8) != 0) ctx->SetU64(2, ctx->GetU64(16));
        if (ctx->GetU64(13) != 0) ctx->SetU64(6, ctx->GetU64(10));
        if (ctx->GetU64(11) != 0) ctx->SetU64(5, ctx->GetU64(3));
        if (ctx->GetU64(14) != 0) ctx->SetU64(9, ctx->GetU64(15));
        if (ctx->GetU64(12) != 0) ctx->SetU64(4, ctx->GetU64(30));
        // Results: register 2 is register 16/16, register 6 is register 30/64, register 23
        // (columns) is field 0x14/16, register 4 is register 30/16, and register 22 is field
        // 0x10/16.
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetS32(6, ctx->GetS32(6) >> 6);
        ctx->SetS32(23, ctx->GetS32(5) >> 4);
        ctx->SetS32(4, ctx->GetS32(4) >> 4);
        // The column limit, register 16/16, is kept in the frame. Columns at or beyond it are
        // skipped, while the loop still runs to register 23.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetU32(2));
        // A first word of -1 in the structure means the horizontal offset is computed instead of
        // taken from the field.
        bool sameAsMinusOne = ctx->GetU64(17) == ctx->GetU64(7);
        ctx->SetS32(22, ctx->GetS32(9) >> 4);
        if (!sameAsMinusOne)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetU32(17));
        }
        else
        {
            // Half the difference, truncated toward zero by adding the sign bit before shifting.
            // 640-512 gives 64, and -3 gives (-3+1)>>1 = -1.
            ctx->SetS32(2, ctx->GetS32(30) - ctx->GetS32(15));
            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
        ctx->SetS32(2, -1);
        // Field 0x04 works the same way as the -1 check above. When it holds -1, the vertical
        // offset becomes (register 16 - field 0x14)/2, using the undivided value of register 16.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1Cu, ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1Cu, ctx->GetU32(3));
        }
        // Row count becomes the smaller of register 30/16 and field 0x10/16.
        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(22) ? 1UL : 0UL);
        if (ctx->GetU64(2) != 0) ctx->SetU64(22, ctx->GetU64(4));
        // Stored as 64 bits so that each pass can shift it into bits 48 and up.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(6));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
        // Register 0 is the zero source here and in every later "add register 0 to itself".
        // Register 17 starts as the pass counter at 0.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 88);
        // The word table begins 88 (0x58) bytes into the structure. Its address is reloaded into
        // register 3 before each pass because the grid loops overwrite that register.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x2Cu, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x2Cu));
        for (;;)
        {
            ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
            ctx->SetS32(16, (int)ctx->GetU32(30) << 3);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            // The first pass uses 0 as the base. The second uses register 30 times 8.
            if (ctx->GetU64(17) == 0) ctx->SetU64(16, ctx->GetU64(0));
            // Reads the table word for this pass, at offset 0x58 or 0x5C, and passes it to the
            // next call in register 5.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
            // Register 19 is reset each pass from field 0x98 and then advances by 1024 per column.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x98u));
            // Each call site first loads register 31 with a fixed address. Because this overwrites
            // the caller's value, that value was saved at 0x30.
            ctx->SetU64(31, 0x00426304UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28u, ctx->GetU32(17));
            sub_0047A320(ctx, ram);
            ctx->SetU64(31, 0x0042630CUL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047A330(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00426320UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047A398(ctx, ram);
            // 32768<<45 equals 1<<60, so register 5 becomes 2^60 | 3. The later variants differ
            // only in the low bits or the shift.
            ctx->SetU64(5, ctx->GetU64(0) | 32768UL);
            ctx->SetU64(5, ctx->GetU64(5) << 45);
            ctx->SetU64(5, ctx->GetU64(5) | 3UL);
            ctx->SetU64(31, 0x00426334UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047A520(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00426340UL);
            ctx->SetS32(5, 14);
            sub_0047A520(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0042634CUL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047A520(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00426358UL);
            ctx->SetS32(5, 63);
            sub_0047A520(ctx, ram);
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
            // The packed operand takes the pass base in bits 32 and up and register 30/64 in bits
            // 48 and up.
            ctx->SetU64(16, ctx->GetU64(16) << 32);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, 80);
            ctx->SetU64(2, ctx->GetU64(3) << 48);
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0042637CUL);
            ctx->SetU64(6, ctx->GetU64(16) | ctx->GetU64(2));
            sub_0047A548(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 32768<<21 | 16 gives 2^36 | 16.
            ctx->SetU64(6, ctx->GetU64(0) | 32768UL);
            ctx->SetU64(6, ctx->GetU64(6) << 21);
            ctx->SetU64(6, ctx->GetU64(6) | 16UL);
            ctx->SetU64(31, 0x00426394UL);
            ctx->SetS32(5, 82);
            sub_0047A548(ctx, ram);
            // With zero or negative rows, the whole grid is skipped and only the header and
            // closing calls run.
            bool noRows = ctx->GetS64(22) <= 0;
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noRows)
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                for (;;)
                {
                    bool noColumns = ctx->GetS64(23) <= 0;
                    // The next row index is kept in register 21, because register 3 is reused for
                    // frame loads inside the column loop.
                    ctx->SetS32(21, ctx->GetS32(3) + 1);
                    if (!noColumns)
                    {
                        // For each row, register 20 holds (horizontal offset + row*16) shifted
                        // into bits 32 and up. Register 17 restarts at the vertical offset, and
                        // register 18 is the mask 0x0FFFFFFF.
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 4);
                        ctx->SetS32(18, 0x0FFF0000);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18u));
                        ctx->SetU64(18, ctx->GetU64(18) | 65535UL);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x1Cu));
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetU64(20, ctx->GetU64(2) << 32);
                        for (;;)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            // Compares the column with the limit stored at 0x14. The column index
                            // is incremented whether or not the block runs.
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(3) ? 1UL : 0UL);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            bool skipBlock = ctx->GetU64(2) == 0;
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            if (!skipBlock)
                            {
                                ctx->SetU64(31, 0x004263F0UL);
                                sub_0047A398(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(0) | 32768UL);
                                ctx->SetU64(5, ctx->GetU64(5) << 45);
                                ctx->SetU64(5, ctx->GetU64(5) | 2UL);
                                ctx->SetU64(31, 0x00426404UL);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_0047A520(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00426410UL);
                                ctx->SetS32(5, 14);
                                sub_0047A520(ctx, ram);
                                // The operand combines the row's horizontal value with the current
                                // vertical value in bits 48 and up.
                                ctx->SetU64(6, ctx->GetU64(17) << 48);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(20) | ctx->GetU64(6));
                                ctx->SetU64(31, 0x00426424UL);
                                ctx->SetS32(5, 81);
                                sub_0047A548(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetS32(5, 83);
                                ctx->SetU64(31, 0x00426434UL);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_0047A548(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00426448UL);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_0047A398(ctx, ram);
                                // 32768<<44 | 64 gives 2^59 | 64.
                                ctx->SetU64(5, ctx->GetU64(0) | 32768UL);
                                ctx->SetU64(5, ctx->GetU64(5) << 44);
                                ctx->SetU64(5, ctx->GetU64(5) | 64UL);
                                ctx->SetU64(31, 0x0042645CUL);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_0047A520(ctx, ram);
                                // Only the low 28 bits of register 19 are passed on.
                                ctx->SetU64(5, ctx->GetU64(19) & ctx->GetU64(18));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetS32(6, 64);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00426478UL);
                                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_0047A410(ctx, ram);
                            }
                            // These steps also run for skipped columns. Register 19 is never reset
                            // between rows, so it keeps counting across the whole pass.
                            ctx->SetS32(19, ctx->GetS32(19) + 1024);
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(23) ? 1UL : 0UL);
                            ctx->SetS32(17, ctx->GetS32(17) + 16);
                            if (ctx->GetU64(2) == 0) break;
                        }
                    }
                    // The row advances and the column index is reset. The loop stops once the row
                    // reaches register 22.
                    ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(22) ? 1UL : 0UL);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == 0) break;
                }
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004264ACUL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047A4A8(ctx, ram);
            // The pass counter is reloaded from the frame because register 17 served as the
            // vertical value in the grid.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28u));
            ctx->SetU64(5, ctx->GetU64(0) | 32768UL);
            ctx->SetU64(5, ctx->GetU64(5) << 45);
            ctx->SetU64(5, ctx->GetU64(5) | 32770UL);
            ctx->SetU64(31, 0x004264C4UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047A520(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004264D0UL);
            ctx->SetS32(5, 14);
            sub_0047A520(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004264DCUL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047A520(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004264E8UL);
            ctx->SetS32(5, 63);
            sub_0047A520(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004264F4UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047A520(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00426500UL);
            ctx->SetS32(5, 98);
            sub_0047A520(ctx, ram);
            ctx->SetU64(31, 0x00426508UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047A340(ctx, ram);
            ctx->SetU64(31, 0x00426510UL);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004827E0(ctx, ram);
            // The counter is 1 after the first pass and 2 after the second, so the outer loop
            // always runs exactly twice.
            ctx->SetU64(2, ctx->GetS64(17) < 2 ? 1UL : 0UL);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x2Cu));
            if (ctx->GetU64(2) == 0) break;
        }
        // Restores saved registers from the same slots used on entry, then releases the 208-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Hands control back through the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
