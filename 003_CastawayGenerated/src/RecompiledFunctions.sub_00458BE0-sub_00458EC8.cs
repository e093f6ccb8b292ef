/*
 * Four routines that run MIPS-style code against an emulated register file (CpuContext) and a
 * guest RAM buffer. Each one first asks RuntimeDispatcher.CheckEntry whether to skip its body, and
 * each one ends by passing register 31 to RuntimeDispatcher.OnReturn. sub_00458BE0 walks a
 * two-level table of begin/end address pairs to fetch a word, runs up to four calls on that word,
 * and writes a 0 or 1 flag through the address in register 7. The other three work on one record
 * layout addressed by register 4: ten words at +0..+36, twenty words at +40..+119, a word at +120,
 * and two 32-bit bit masks at +124 and +128. sub_00458CF0 resets such a record, sub_00458DB8 moves
 * parts of it into neighbouring slots and clears others, and sub_00458EC8 copies a record from
 * register 5 into register 4. Arguments go in registers 4 to 7 and results come back in register
 * 2, so callers must set those registers before each call.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00458BE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the function returns before touching any register or the
        // stack, so the frame below is built only on the normal path.
        if (RuntimeDispatcher.CheckEntry(0x458BE0, ctx, ram)) return;
        // Reserves 48 bytes of stack. Registers 17 and 16 are saved as full 128-bit values at +16
        // and +32, and register 31 as 64 bits at +0. All three are restored from the same slots
        // before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq
        // Register 17 keeps the output address from argument register 7 across the calls below,
        // which may overwrite the argument registers.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0)); // addu
        // A negative index in register 5 skips the lookup and leaves register 16 at zero, so the
        // function returns 0 without any call.
        var b0 = ctx->GetS64(5) < 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
        if (!b0)
        {
            // Register 4 points at a begin/end pair of addresses. (end - begin) >> 2 is the count
            // of 4-byte entries, and register 5 must be below it; for example, begin 0x1000 and
            // end 0x1010 give 4.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0))); // lw
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4))); // lw
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); // subu
            ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2)) ? 1 : 0)); // slt
            var b1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is zeroed before the range test, so each failed test below leaves it at
            // zero.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            if (!b1)
            {
                var b2 = ctx->GetS64(6) < 0;
                // The index times 4 is the entry's byte offset; for example, index 2 selects begin
                // + 8.
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(5) << 2))); // sll
                if (!b2)
                {
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                    // The entry holds the address of a second record whose words at +4 and +8 are
                    // again a begin/end pair, here of 8-byte elements. (end - begin) >> 3 is their
                    // count, and register 6 must be a non-negative index below it.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0))); // lw
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4))); // lw
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8))); // lw
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); // subu
                    ctx->SetS32(2, ctx->GetS32(2) >> 3); // sra
                    ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2)) ? 1 : 0)); // slt
                    var b3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(6) << 3))); // sll
                    if (!b3)
                    {
                        // Begin plus the index times 8 selects the element, and its second word
                        // becomes register 16; for example, index 3 reads begin + 28.
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2)); // addu
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4))); // lw
                    }
                }
            }
        }
        else
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        }
        // A zero here, whether read from the table or left by a failed check, skips every call and
        // returns 0 in register 2.
        var b4 = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 5 is rebuilt from 0x500000 after each call because the callee may change it.
        // Each call gets register 16 in register 4, a different fixed address in register 5 and
        // 1024 in register 6.
        ctx->SetS32(5, unchecked((int)0x500000)); // lui
        if (!b4)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            ctx->SetS32(5, ctx->GetS32(5) + 23928); // addiu
            // Register 31 is loaded with the address just after the call, as a jump-and-link
            // leaves it, before the callee runs.
            ctx->SetU64(31, 0x458C68); // dla
            ctx->SetS32(6, 1024); // addiu
            sub_0047CBB0(ctx, ram); // jal
            // A zero result from the first call goes straight to the flag-1 path; a nonzero result
            // tries sub_0047DF90 with the next address.
            var b5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, unchecked((int)0x500000)); // lui
            var b6 = false;
            if (!b5)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                ctx->SetS32(5, ctx->GetS32(5) + 23936); // addiu
                ctx->SetU64(31, 0x458C80); // dla
                ctx->SetS32(6, 1024); // addiu
                sub_0047DF90(ctx, ram); // jal
                b6 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)0x500000)); // lui
            }
            // When either of the first two calls returned zero, flag 1 is written through register
            // 17 and 1 is returned. Only when both returned nonzero does the second pair of calls
            // run.
            if (!b6)
            {
                ctx->SetS32(3, 1); // addiu
                ctx->SetS32(2, 1); // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3)); // sw
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                ctx->SetS32(5, ctx->GetS32(5) + 23944); // addiu
                ctx->SetU64(31, 0x458CA8); // dla
                ctx->SetS32(6, 1024); // addiu
                sub_0047CBB0(ctx, ram); // jal
                var b7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)0x500000)); // lui
                var b8 = false;
                if (!b7)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                    ctx->SetS32(5, ctx->GetS32(5) + 23952); // addiu
                    ctx->SetU64(31, 0x458CC0); // dla
                    ctx->SetS32(6, 1024); // addiu
                    sub_0047DF90(ctx, ram); // jal
                    b8 = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 2 defaults to 0, so when the fourth call also returns nonzero,
                    // nothing is written and the function returns 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                }
                // If either of the last two calls returned zero, flag 0 is written and 1 is
                // returned.
                if (!b8)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(0)); // sw
                    ctx->SetS32(2, 1); // addiu
                }
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        }
        // Restores registers 16, 17 and 31 from the slots used at entry and pops the same 48
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00458CF0(CpuContext* ctx, byte* ram)
    {
        // Register 4 is the record base, copied to register 6 for every store; register 5 only
        // chooses how the words at +16 and +20 are set.
        if (RuntimeDispatcher.CheckEntry(0x458CF0, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        // Moves integer zero bits into FPU register 0, so the float stores below write all-zero
        // words.
        ctx->SetFpuBits(0, ctx->GetU32(0)); // mtc1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(0)); // sw
        // Register 2 starts at base + 104 and register 7 at 1, and the body runs twice. The first
        // pass clears +40, 44, 56, 60, 72, 76, 88, 92, 104 and 108; the second, 8 bytes higher,
        // clears +48, 52, 64, 68, 80, 84, 96, 100, 112 and 116, so every word from +40 to +119
        // ends zero.
        ctx->SetS32(2, ctx->GetS32(6) + 104); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28, ctx->GetU32(0)); // sw
        ctx->SetS32(7, 1); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 36, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 120, ctx->GetU32(0)); // sw
        bool b0;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 44, ctx->GetFpuBits(0)); // swc1
            ctx->SetS32(7, ctx->GetS32(7) + -1); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 48, ctx->GetFpuBits(0)); // swc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 60, ctx->GetFpuBits(0)); // swc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 64, ctx->GetFpuBits(0)); // swc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 12, ctx->GetFpuBits(0)); // swc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 16, ctx->GetFpuBits(0)); // swc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 28, ctx->GetFpuBits(0)); // swc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 32, ctx->GetFpuBits(0)); // swc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0)); // sw
            // The test reads register 7 after its decrement: 1 becomes 0 and the loop continues,
            // then 0 becomes -1 and it stops.
            b0 = ctx->GetS64(7) >= 0;
            ctx->SetS32(2, ctx->GetS32(2) + 8); // addiu
        } while (b0);
        // When register 5 is zero, both words at +16 and +20 become 0xFFFFFFFF; otherwise both
        // become 0.
        var b1 = ctx->GetU64(5) != ctx->GetU64(0);
        if (!b1)
        {
            // lui followed by ori with 65535 builds an all-ones value, and the 32-bit store keeps
            // 0xFFFFFFFF.
            ctx->SetS32(2, unchecked((int)0xFFFF0000)); // lui
            ctx->SetU64(2, ctx->GetU64(2) | 65535); // ori
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(2)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(2)); // sw
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(0)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(0)); // sw
        }
        // Together with the earlier stores, this zeroes every word from +0 to +36 except +16 and
        // +20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(0)); // sw
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0)); // sw
        ctx->SetS32(5, 1); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 24, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32, ctx->GetU32(0)); // sw
        bool b2;
        do
        {
            // Runs 32 times with register 7 going from 0 to 31. Each pass builds 1 << n, inverts
            // it with nor and clears that bit in the words at +128 and +124; for example, n = 3
            // gives mask 8 and keeps every bit but bit 3. After the last pass both words are zero.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(5) << (int)(ctx->GetU32(7) & 31))); // sllv
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 128))); // lw
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124))); // lw
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2))); // nor
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
            ctx->SetS32(7, ctx->GetS32(7) + 1); // addiu
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2)); // and
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 128, ctx->GetU32(3)); // sw
            // slti tests the counter after its increment, so bit 31 is the last one cleared.
            ctx->SetU64(2, (ulong)((ctx->GetS64(7) < 32) ? 1 : 0)); // slti
            b2 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 124, ctx->GetU32(4)); // sw
        } while (b2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00458DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x458DB8, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        ctx->SetU64(15, ctx->GetU64(5) + ctx->GetU64(0)); // addu
        // Moves four words one slot up: +8 to +12, +16 to +20, +24 to +28 and +32 to +36. All four
        // are read before any store, so each destination gets the value present on entry.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8))); // lw
        // Registers 13, 14, 11, 12 and 10 hold the addresses of five 16-byte blocks at +40, +56,
        // +72, +88 and +104.
        ctx->SetS32(14, ctx->GetS32(6) + 56); // addiu
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24))); // lw
        ctx->SetS32(13, ctx->GetS32(6) + 40); // addiu
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32))); // lw
        ctx->SetS32(12, ctx->GetS32(6) + 88); // addiu
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16))); // lw
        ctx->SetS32(11, ctx->GetS32(6) + 72); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(3)); // sw
        ctx->SetS32(10, ctx->GetS32(6) + 104); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(2)); // sw
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28, ctx->GetU32(5)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 36, ctx->GetU32(4)); // sw
        // After the move, the words at +24, +32, +8 and +120 are zeroed; +16 is set from register
        // 15 further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 24, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 120, ctx->GetU32(0)); // sw
        // The outer loop handles rows 0 and 1 (register 7 < 2), each an 8-byte offset. The inner
        // loop runs twice per row, stepping 4 bytes, so all four words of each block are handled.
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(7) << 3))); // sll
        bool b1;
        do
        {
            // Register 9 holds the next row number because register 7 is reused as a source
            // pointer inside the row.
            ctx->SetS32(9, ctx->GetS32(7) + 1); // addiu
            ctx->SetS32(7, ctx->GetS32(2) + ctx->GetS32(13)); // addu
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(10)); // addu
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(12)); // addu
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(11)); // addu
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(14)); // addu
            ctx->SetS32(8, 1); // addiu
            bool b0;
            do
            {
                // For each word, the +40 block is copied into the +56 block, and the +72 block is
                // copied into the +88 block before that +72 word is zeroed. The +104 word is also
                // zeroed. For example, row 1, step 1 copies +52 to +68 and +84 to +100. The +40
                // block itself is left unchanged.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0)); // lwc1
                ctx->SetS32(8, ctx->GetS32(8) + -1); // addiu
                ctx->SetS32(7, ctx->GetS32(7) + 4); // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetFpuBits(0)); // swc1
                ctx->SetS32(2, ctx->GetS32(2) + 4); // addiu
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)); // lwc1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetFpuBits(0)); // swc1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0)); // sw
                ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(0)); // sw
                ctx->SetS32(3, ctx->GetS32(3) + 4); // addiu
                b0 = ctx->GetS64(8) >= 0;
                ctx->SetS32(5, ctx->GetS32(5) + 4); // addiu
            } while (b0);
            ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0)); // addu
            ctx->SetU64(2, (ulong)((ctx->GetS64(7) < 2) ? 1 : 0)); // slti
            b1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(7) << 3))); // sll
        } while (b1);
        // Register 15 holds the second argument: zero sets +16 to 0xFFFFFFFF, and any other value
        // sets it to 0. The word at +20 keeps the copy made above.
        var b2 = ctx->GetU64(15) != ctx->GetU64(0);
        if (!b2)
        {
            ctx->SetS32(2, unchecked((int)0xFFFF0000)); // lui
            ctx->SetU64(2, ctx->GetU64(2) | 65535); // ori
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(2)); // sw
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(0)); // sw
        }
        // The same 32-pass loop as in sub_00458CF0 clears bits 0 to 31 of the words at +128 and
        // +124 one at a time, leaving both zero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        ctx->SetS32(7, 1); // addiu
        bool b3;
        do
        {
            ctx->SetS32(2, (int)((uint)ctx->GetU32(7) << (int)(ctx->GetU32(5) & 31))); // sllv
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 128))); // lw
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124))); // lw
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2))); // nor
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
            ctx->SetS32(5, ctx->GetS32(5) + 1); // addiu
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2)); // and
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 128, ctx->GetU32(3)); // sw
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 32) ? 1 : 0)); // slti
            b3 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 124, ctx->GetU32(4)); // sw
        } while (b3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00458EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x458EC8, ctx, ram)) return;
        // Register 5 is the source record and register 4 the destination. The words at +0 through
        // +36 are copied one by one, with registers 2 and 3 taking turns as scratch.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0))); // lw
        // Registers 7 and 6 start at +108 in the destination and source, and register 8 at 1, so
        // the loop runs twice. Its offsets from -68 to 0 cover every word from +40 to +119; the
        // word at +120 is not copied.
        ctx->SetS32(7, ctx->GetS32(4) + 108); // addiu
        ctx->SetS32(6, ctx->GetS32(5) + 108); // addiu
        ctx->SetS32(8, 1); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(3)); // sw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2)); // sw
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(3)); // sw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2)); // sw
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(3)); // sw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(2)); // sw
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(3)); // sw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(2)); // sw
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(3)); // sw
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36))); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(2)); // sw
        bool b0;
        do
        {
            // Most words pass through FPU registers 1 and 0 as raw bits. The two per pass at
            // offsets -4 and 0, which fall in +104..+119, go through integer registers 2 and 3.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 68)); // lwc1
            ctx->SetS32(8, ctx->GetS32(8) + -1); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 68, ctx->GetFpuBits(1)); // swc1
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 64)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 64, ctx->GetFpuBits(0)); // swc1
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 52)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 52, ctx->GetFpuBits(1)); // swc1
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 48)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 48, ctx->GetFpuBits(0)); // swc1
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 36)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 36, ctx->GetFpuBits(1)); // swc1
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 32)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 32, ctx->GetFpuBits(0)); // swc1
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 20)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 20, ctx->GetFpuBits(1)); // swc1
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 16)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 16, ctx->GetFpuBits(0)); // swc1
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 4))); // lw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 4, ctx->GetU32(2)); // sw
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0))); // lw
            ctx->SetS32(6, ctx->GetS32(6) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU32(3)); // sw
            b0 = ctx->GetS64(8) >= 0;
            ctx->SetS32(7, ctx->GetS32(7) + 8); // addiu
        } while (b0);
        // The masks at +124 and +128 are copied one bit at a time over 32 passes. Register 10
        // counts from 0 to 31 and register 6 holds 1 << n, so after the last pass both destination
        // words match the source words.
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        ctx->SetS32(11, 1); // addiu
        bool b5;
        do
        {
            ctx->SetS32(6, (int)((uint)ctx->GetU32(11) << (int)(ctx->GetU32(10) & 31))); // sllv
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 128))); // lw
            ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0)); // addu
            ctx->SetU64(2, ctx->GetU64(11) + ctx->GetU64(0)); // addu
            ctx->SetS32(10, ctx->GetS32(10) + 1); // addiu
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6)); // and
            ctx->SetU64(9, ~(ctx->GetU64(0) | ctx->GetU64(6))); // nor
            ctx->SetU64(12, ~(ctx->GetU64(0) | ctx->GetU64(8))); // nor
            ctx->SetU64(7, ctx->GetU64(11) + ctx->GetU64(0)); // addu
            // movz clears register 2, which was preloaded with 1, when the source bit is zero. The
            // branch then sets the destination bit when the source bit is set and clears it
            // otherwise; for example, n = 5 with the source bit set ORs 0x20 into destination
            // +128.
            if (ctx->GetU64(3) == 0) ctx->SetU64(2, ctx->GetU64(0)); // movz
            var b1 = ctx->GetU64(2) == ctx->GetU64(0);
            // The loop condition is taken here from the already incremented counter and read at
            // the bottom, so bit 31 is the last one copied.
            ctx->SetU64(13, (ulong)((ctx->GetS64(10) < 32) ? 1 : 0)); // slti
            if (!b1)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 128))); // lw
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6)); // or
            }
            else
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 128))); // lw
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9)); // and
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128, ctx->GetU32(2)); // sw
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 124))); // lw
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(8)); // and
            // The same test for the word at +124 uses register 7 (preloaded with 1), with register
            // 8 as the mask and register 12 as its inverse.
            if (ctx->GetU64(2) == 0) ctx->SetU64(7, ctx->GetU64(0)); // movz
            var b4 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124))); // lw
            if (!b4)
            {
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8)); // or
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(12)); // and
            }
            b5 = ctx->GetU64(13) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 124, ctx->GetU32(2)); // sw
        } while (b5);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
