/*
 * Runs a 32-bit Mersenne Twister random number generator, plus a save/restore stack for a 32-byte
 * block inside a caller-supplied record. Both work on MIPS-style registers in ctx and on guest
 * memory in ram. The generator keeps 624 state words at 0x5299C8, a read pointer at 0x5299C0 and a
 * remaining-count at 0x49EB24. sub_003A38A0 draws a tempered word into register 2 and calls
 * sub_003A36D8 to rebuild the table once the count goes negative. sub_003A36D8 first seeds through
 * sub_003A3920 with 4357 when the count is below -1, then twists the table with TwistStateWords.
 * sub_003A3970 initialises a record, and sub_003A39C0 and sub_003A3A18 push and pop its first 32
 * bytes using a depth at offset 952.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Rebuilds all 624 state words and returns the tempered new word 0 in register 2. It leaves
    /// the read pointer at word 1 and the count at 623, so later draws return words 1 to 623.
    /// Registers 16 to 20 and 31 are saved in a 0x60-byte frame and restored before return, because
    /// the twist uses them as cursors.
    /// </summary>
    public static unsafe void sub_003A36D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled entry at this address, the recompiled body
        // is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x003A_36D8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 0x60);
        ctx->SetS32(3, 0x0053_0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19));
        ctx->SetS32(19, 0x004A_0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xFFFF_EB24u));
        ctx->SetS32(16, ctx->GetS32(3) - 0x6638);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
        // Register 2 becomes 1 only when the stored count is below -1. A count of exactly -1,
        // which sub_003A38A0 leaves after draining the table, skips reseeding.
        ctx->SetU64(2, ctx->GetS64(2) < -1L ? 1ul : 0ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(20));
        ctx->SetS32(18, ctx->GetS32(16) + 8);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
        bool needsSeed = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 16 now holds the state base 0x5299C8, register 18 points at word 2 and register
        // 17 at word 397 (0x634 / 4), while register 20 keeps 0x530000 for re-addressing later.
        ctx->SetS32(17, ctx->GetS32(16) + 0x634);
        if (needsSeed)
        {
            // The return address is set as a real call would set it, and seed 4357 goes in
            // register 4 as the argument.
            ctx->SetU64(31, 0x003A_3720ul);
            ctx->SetS32(4, 4357);
            sub_003A3920(ctx, ram);
        }

        // The count of 623 and the read pointer base+4 are committed before the twist, because
        // this call itself hands out word 0.
        ctx->SetS32(2, 623);
        ctx->SetS32(4, 0x0053_0000);
        ctx->SetS32(3, ctx->GetS32(16) + 4);
        ctx->SetS32(11, 0x7FFF_0000);
        ctx->SetS32(10, unchecked((int)0x9908_0000));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0xFFFF_EB24u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFF_99C0u, ctx->GetU32(3));
        ctx->SetS32(9, 227);
        // Register 8 holds word 0 and register 7 word 1, so each step pairs the upper bit of word
        // k with the low 31 bits of word k+1.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFF_99C8u));
        ctx->SetS32(12, int.MinValue);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // Registers 11 and 10 become 0x7FFFFFFF and 0x9908B0DF, and register 12 holds 0x80000000.
        ctx->SetU64(11, ctx->GetU64(11) | 0xFFFFul);
        ctx->SetU64(10, ctx->GetU64(10) | 0xB0DFul);
        // First pass of 227 steps: word k, for k from 0 to 226, is mixed with word k+397.
        TwistStateWords(ctx, ram);

        ctx->SetS32(11, 0x7FFF_0000);
        ctx->SetS32(10, unchecked((int)0x9908_0000));
        // Second pass of 396 steps: k runs from 227 to 622 and is mixed with word k-227, already
        // rewritten by the first pass, so register 17 restarts at the base. Registers 16, 18, 7
        // and 8 carry over from the first pass.
        ctx->SetS32(17, ctx->GetS32(20) - 0x6638);
        ctx->SetS32(9, 396);
        ctx->SetS32(12, int.MinValue);
        ctx->SetU64(11, ctx->GetU64(11) | 0xFFFFul);
        ctx->SetU64(10, ctx->GetU64(10) | 0xB0DFul);
        TwistStateWords(ctx, ram);

        // Word 623 is done by hand because its neighbour wraps to the freshly rewritten word 0.
        // Register 8 still holds the old word 623, and register 4 reads the new word 396.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFF_99C8u));
        ctx->SetS32(3, 0x7FFF_0000);
        ctx->SetS32(2, int.MinValue);
        ctx->SetU64(3, ctx->GetU64(3) | 0xFFFFul);
        ctx->SetU64(3, ctx->GetU64(7) & ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(8) & ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
        ctx->SetU64(3, ctx->GetU64(7) & 1ul);
        bool lowBitClear = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(4) ^ ctx->GetU64(2));
        // When new word 0 is odd, the matrix constant 0x9908B0DF is XORed in, matching the branch
        // in TwistStateWords.
        if (!lowBitClear)
        {
            ctx->SetS32(2, unchecked((int)0x9908_0000));
            ctx->SetU64(2, ctx->GetU64(2) | 0xB0DFul);
            ctx->SetU64(5, ctx->GetU64(5) ^ ctx->GetU64(2));
        }

        // Tempers new word 0 in four steps: shift right 11; shift left 7 masked with 0x9D2C5680;
        // shift left 15 masked with 0xEFC60000; shift right 18. The result ends in register 2 as
        // the return value.
        ctx->SetS32(3, (int)(ctx->GetU32(7) >> 11));
        ctx->SetS32(2, unchecked((int)0x9D2C_0000));
        ctx->SetU64(7, ctx->GetU64(7) ^ ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(2) | 0x5680ul);
        ctx->SetS32(3, (int)(ctx->GetU32(7) << 7));
        ctx->SetS32(4, unchecked((int)0xEFC6_0000));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // Register 16 was left pointing at word 623 by the second pass.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
        ctx->SetU64(7, ctx->GetU64(7) ^ ctx->GetU64(3));
        // Saved registers are restored between the tempering steps, and none of them feed the
        // result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetS32(2, (int)(ctx->GetU32(7) << 15));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(7, ctx->GetU64(7) ^ ctx->GetU64(2));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetS32(2, (int)(ctx->GetU32(7) >> 18));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(7) ^ ctx->GetU64(2));
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Draws one 32-bit value into register 2. The count is decremented and written back first. If
    /// it goes negative, the table is rebuilt and the value from sub_003A36D8 is returned
    /// unchanged.
    /// </summary>
    public static unsafe void sub_003A38A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A_38A0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 0x004A_0000);
        ctx->SetS32(29, ctx->GetS32(29) - 0x10);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF_EB24u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) - 1);
        // Example: a count of 0 becomes -1, is stored, and triggers a rebuild. sub_003A36D8 then
        // reads -1, which is not below -1, so it does not reseed.
        bool exhausted = ctx->GetS64(2) < 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFF_EB24u, ctx->GetU32(2));
        if (!exhausted)
        {
            ctx->SetS32(6, 0x0053_0000);
            ctx->SetS32(5, unchecked((int)0x9D2C_0000));
            // Loads the word at the read pointer and advances the pointer by 4 before tempering,
            // so consecutive draws walk through words 1 to 623.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xFFFF_99C0u));
            ctx->SetU64(5, ctx->GetU64(5) | 0x5680ul);
            ctx->SetS32(7, unchecked((int)0xEFC6_0000));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            // Same four tempering steps and masks as at the end of sub_003A36D8.
            ctx->SetS32(4, (int)(ctx->GetU32(2) >> 11));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0xFFFF_99C0u, ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(4));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 7));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 15));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(7));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(4));
            ctx->SetS32(3, (int)(ctx->GetU32(2) >> 18));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        }
        else
        {
            // Only this path makes a call, but the saved return address is reloaded from the stack
            // on both paths.
            ctx->SetU64(31, 0x003A_3910ul);
            sub_003A36D8(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the table from the seed in register 4 and sets the count to 0, so the next draw
    /// decrements it to -1 and rebuilds without reseeding. It uses no stack frame and calls
    /// nothing.
    /// </summary>
    public static unsafe void sub_003A3920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A_3920u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 0x0053_0000);
        ctx->SetS32(2, 0x004A_0000);
        // The seed is forced odd before being stored as word 0. For example, 4357 stays 4357,
        // while 4356 would become 4357.
        ctx->SetU64(4, ctx->GetU64(4) | 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFF_EB24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFF_99C8u, ctx->GetU32(4));
        ctx->SetS32(2, 0x0001_0000);
        ctx->SetS32(3, ctx->GetS32(3) - 0x6638);
        ctx->SetS32(5, 623);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        // Register 2 becomes the multiplier 0x10DCD (69069), register 5 counts the 623 remaining
        // words, and register 3 points at word 1.
        ctx->SetU64(2, ctx->GetU64(2) | 0x0DCDul);

        bool more;
        do
        {
            // Each word is the previous one times 69069, kept to its low 32 bits. The 64-bit
            // product is split into LO and HI as the MIPS multiply does, and only the low half
            // feeds the next step. For example, word 0 = 1 gives word 1 = 69069.
            long product = (long)ctx->GetS32(4) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(4, (int)product);
            ctx->SetS32(5, ctx->GetS32(5) - 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
            // The loop ends after 623 stores, covering words 1 to 623.
            more = ctx->GetU64(5) != ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        }
        while (more);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the record addressed by register 4 and returns that same address in register 2.
    /// Offsets 0, 4, 8, 12, 32 and 44 get 1.0f (bit pattern 0x3F800000). The other written fields,
    /// including the stack depth at 952 and the word at 956, get zero.
    /// </summary>
    public static unsafe void sub_003A3970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A_3970u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(1, 0x3F80_0000);
        // FPU register 0 carries the 1.0f bits so they can be stored as float words.
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        uint record = ctx->GetU32(4);
        Ps2Memory.Write32(ctx, ram, record + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 44u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, record, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, record + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, record + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, record + 12u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, record + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 32u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, record + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 952u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, record + 956u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pushes bytes 0 to 31 of the record onto a stack of 32-byte slots starting at offset 56,
    /// indexed by the depth at offset 952.
    /// </summary>
    public static unsafe void sub_003A39C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A_39C0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 952u));
        // The slot address is record + depth*32, with the +56 folded into the store offsets. For
        // example, depth 2 writes bytes 120 to 151 and leaves the depth at 3.
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 5));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);

        uint source = ctx->GetU32(4);
        // Each LoadDoubleLeft/LoadDoubleRight pair assembles one 64-bit value from 8 possibly
        // unaligned bytes. The left half takes the highest byte address and the right half the
        // lowest, and four pairs cover bytes 0 to 31.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, source + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, source);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, source + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, source + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, source + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, source + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, source + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, source + 24u);

        uint slot = ctx->GetU32(2);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, slot + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, slot + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, slot + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, slot + 64u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, slot + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, slot + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, slot + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, slot + 80u);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 952u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pops by decrementing the depth at offset 952, writing it back, and copying that slot into
    /// bytes 0 to 31, reversing sub_003A39C0. For example, depth 3 becomes 2 and bytes 120 to 151
    /// are copied back.
    /// </summary>
    public static unsafe void sub_003A3A18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A_3A18u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 952u));
        ctx->SetS32(2, ctx->GetS32(2) - 1);
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 952u, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));

        uint slot = ctx->GetU32(3);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, slot + 63u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, slot + 56u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, slot + 71u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, slot + 64u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, slot + 79u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, slot + 72u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, slot + 87u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, slot + 80u);

        uint target = ctx->GetU32(4);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, target + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, target);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, target + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, target + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, target + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, target + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, target + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, target + 24u);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Shared twist loop, and the caller must set every register it uses. Register 16 is the
    /// destination, 17 the mixing word, 18 the address of the next word to read, 7 and 8 words k+1
    /// and k, 9 the step count, and 10, 11 and 12 the matrix, lower and upper masks. On exit each
    /// cursor points just past the last word it handled.
    /// </summary>
    private static unsafe void TwistStateWords(CpuContext* ctx, byte* ram)
    {
        bool more;
        do
        {
            // y is the upper bit of word k joined with the lower 31 bits of word k+1, shifted
            // right one and XORed with the mixing word.
            ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(11));
            ctx->SetU64(3, ctx->GetU64(8) & ctx->GetU64(12));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 1));
            ctx->SetU64(5, ctx->GetU64(7) & 1ul);
            ctx->SetU64(4, ctx->GetU64(4) ^ ctx->GetU64(3));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(4) ^ ctx->GetU64(10));
            ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
            // When word k+1 is even, the XOR with the matrix constant is dropped.
            if (ctx->GetU64(5) == 0ul)
            {
                ctx->SetU64(2, ctx->GetU64(4));
            }
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            ctx->SetS32(9, ctx->GetS32(9) - 1);
            // Register 8 has already taken the old register 7, so loading word k+2 here slides the
            // two-word window forward by one.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            more = ctx->GetU64(9) != ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(18) + 4);
        }
        while (more);
    }
}
