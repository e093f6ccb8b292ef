/*
 * Translated MIPS routines that run on a shared CpuContext register file and emulated RAM, taking
 * arguments in $a0-$a2 and returning results in $v0. Four of them work on a table of 96-byte
 * records described by globals near 0x4A0000. sub_0039AD70 sets the table base, either fixed or
 * taken from sub_003AD6B8 and rounded up to 16 bytes, stores its $a0 and resets the current index.
 * sub_0039AD48 advances the index, sub_0039AC58 fills the record at the current index, and
 * sub_0039AE28 passes the unrounded pointer to sub_003AD7F8 and clears the base. sub_0039AE98
 * works alone: it hashes a byte string through a 256-byte table and returns a matching entry
 * address or zero. Before each direct call, the caller sets $ra to the address that follows the
 * call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions that read and write the CPU context registers
/// and emulated PS2 memory directly.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// func_0039AC58
    /// </summary>
    public static unsafe void sub_0039AC58(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no register or memory is
        // touched, not even the stack frame.
        if (RuntimeDispatcher.CheckEntry(0x0039AC58, ctx, ram)) return;

        // Stack frame setup
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5177344);
        // $ra is saved at sp+32, above the two 16-byte scratch areas at sp+0 and sp+16, because it
        // is overwritten before the call to sub_0047C480.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // $a0 = sp+16 is the first argument to sub_0047C480; those 16 bytes are later copied to
        // record offset 80.
        ctx->SetS32(4, ctx->GetS32(29) + (int)(uint)16);

        // Get data pointer from global, load 16 bytes of inline data
        ctx->SetS32(9, ctx->GetS32(2) + -32480);
        // Copy 16 bytes to the stack
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(9) + 7u);
        // LoadDoubleLeft at +7 and LoadDoubleRight at +0 together make one 64-bit load into $v1
        // that needs no 8-byte alignment; the +15/+8 pair fills $a3 the same way.
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(9));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(9) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(9) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);

        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $a1, $zero
        // The call receives sp+16, zero and a length of 16 in $a0-$a2.
        ctx->SetU64(31, 0x39AC98UL);
        ctx->SetS32(6, 16);
        sub_0047C480(ctx, ram);

        // After the call the registers are rebuilt from constants: $a1 = 0x4A0000 serves only as a
        // base for the global reads, and $a2 = 96 is the record size.
        ctx->SetS32(5, 4849664);
        ctx->SetS32(6, 96);
        // Reads the 16-bit current index at 0x4A0000-6118 (the uint offset wraps, so the add acts
        // as a subtraction). sub_0039AD48 increments this index and sub_0039AD70 zeroes it.
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4294961178u));
        ctx->SetS32(3, 4849664);
        // The 32-bit table base at 0x4A0000-6128 is written by sub_0039AD70 and cleared by
        // sub_0039AE28.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294961168u));

        // mult $idx, $size -> use LO
        long mult = (long)ctx->GetS32(4) * ctx->GetS32(6);
        // LO and HI are set the way a MIPS mult sets them. The index is at most 65535, so index*96
        // is at most 6,291,360, which fits in 32 bits.
        ctx->LO = (ulong)(int)mult;
        ctx->HI = (ulong)(int)(mult >> 32);
        ctx->SetS32(4, (int)mult); // mflo

        // 1.0f into $f0
        ctx->SetS32(1, 0x3F800000);
        // 0x3F800000 is the IEEE-754 bit pattern of 1.0f; it passes through $at into $f0, so the
        // stores below write exactly those bits.
        ctx->SetFpuBits(0, ctx->GetU32(1));

        // Load return address from stack
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));

        // base + index * size = object pointer
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));

        // 1.0f goes to offsets 0, 20, 40 and 60 and zero to the other twelve words of 0..63,
        // giving a 4x4 identity matrix with 16-byte rows. Example: index 3 at base B fills B+288
        // through B+383.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetU32(0));

        // Copy first 16 bytes from stack to offset 0x40
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        // The values are loaded again from the stack copy because sub_0047C480 ran after the first
        // load, and $v1 and $a3 are not kept across calls.
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 64u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 72u);

        // Copy second 16 bytes from stack to offset 0x50 (80)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
        // sp+16 is the area that was passed to sub_0047C480, so offsets 80..95 receive whatever
        // that call left there.
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 80u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 88u);

        // Stack teardown
        ctx->SetS32(29, ctx->GetS32(29) + (int)(uint)48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// func_0039AD48
    /// Increments a 16-bit global counter by 1 and calls func_0039AC58.
    /// </summary>
    public static unsafe void sub_0039AD48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0039AD48, ctx, ram)) return;

        // The counter at 0x4A0000-6118 is the same index that sub_0039AC58 reads.
        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Load current counter value
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294961178u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The add is done in 32 bits and Write16 truncates the result, so 65535 wraps to 0.
        ctx->SetS32(2, ctx->GetS32(2) + (int)(uint)1);

        ctx->SetU64(31, 0x39AD64UL);
        // The store comes before the call so that sub_0039AC58 fills the record at the new index.
        // Example: index 4 becomes 5, and base+480 is initialised.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 4294961178u, (ushort)ctx->GetU32(2));

        sub_0039AC58(ctx, ram);

        // Stack teardown
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)(uint)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// func_0039AD70
    /// $a0 is kept in $s1 and stored as a 16-bit global before calling func_0039AC58.
    /// </summary>
    public static unsafe void sub_0039AD70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0039AD70, ctx, ram)) return;

        // The state word is read as 64 bits from 0x4A0000-8320, but only bit 0 is used.
        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Load state word
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 4294958976u));
        // Store $s1 and $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // $s1
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        // $s0 and $s1 are saved as full 128-bit registers because the routine keeps values in both
        // across calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // $s0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // The shift pair sign-extends the low 32 bits; with a value of 0 or 1 it leaves $v0
        // unchanged.
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);

        // if bit 0 of the state word is set, write fixed values; otherwise call func_003AD6B8
        bool skipPageFlag = (ctx->GetU64(2) == ctx->GetU64(0));
        // $a0 is copied to $s1 so that it survives sub_003AD6B8 and is still available for the
        // 16-bit store near the end.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move $s1, $a0

        if (!skipPageFlag)
        {
            // This path stores 0x70000000 | 0x2000 = 0x70002000 as both the raw pointer at -6124
            // and the base at -6128, with no rounding and no outside call.
            ctx->SetS32(2, 0x70000000);
            ctx->SetS32(4, 4849664);
            ctx->SetU64(2, ctx->GetU64(2) | 0x2000UL);
            ctx->SetS32(3, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294961172u, (uint)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294961168u, (uint)ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(5, 96);
            ctx->SetS32(2, 5439488);
            long mult = (long)ctx->GetS32(17) * ctx->GetS32(5);
            ctx->LO = (ulong)(int)mult;
            ctx->HI = (ulong)(int)(mult >> 32);
            ctx->SetS32(5, (int)mult);
            // $a0 for the call is the 32-bit global at 0x530000-26344, the same value that
            // sub_0039AE28 later passes to sub_003AD7F8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            // $s0 holds 0x4A0000 across the call, where $v0 and $v1 would not survive.
            ctx->SetS32(16, 4849664);
            ctx->SetU64(31, 0x39ADD4UL);
            // 96 is a multiple of 32, so bit 4 of $a0*96 is always clear and OR-ing 16 equals
            // adding 16. Example: 3 gives 288 | 16 = 304. The extra 16 bytes cover the round-up
            // below, which moves the value forward by at most 15 bytes.
            ctx->SetU64(5, ctx->GetU64(5) | 16UL);

            sub_003AD6B8(ctx, ram);

            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // The unrounded return value is kept at -6124 for sub_0039AE28; only the rounded copy
            // becomes the base at -6128.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961172u, (uint)ctx->GetU32(2));
            ctx->SetU64(2, ctx->GetU64(3) & 0xFUL);

            // If the low four bits are zero, the value is already 16-aligned and is stored
            // unchanged.
            bool jump = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4849664);

            if (!jump)
            {
                // Round up to the next multiple of 16
                ctx->SetS32(2, unchecked((int)0xFFFF0000));
                // Example: 0x1234 + 16 = 0x1244, and masking with ...FFF0 gives 0x1240. A value
                // with low bits r ends up 16-r bytes higher, which is 1 to 15.
                ctx->SetS32(3, (int)ctx->GetU32(3) + 16);
                ctx->SetU64(2, ctx->GetU64(2) | 0xFFF0UL);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(2, 4849664);
            }

            // Both paths arrive here with $v0 = 0x4A0000 and the 16-aligned base in $v1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294961168u, (uint)ctx->GetU32(3));
        }

        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, 4849664);
        // The entry $a0 is stored as 16 bits at -6120, where sub_0039AE28 reads it back to rebuild
        // its size argument; values above 65535 are truncated.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4294961176u, (ushort)ctx->GetU32(17)); // store $s1
        ctx->SetU64(31, 0x39AE14UL);
        // Zeroing the index before the call makes sub_0039AC58 fill record 0 at the new base.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 4294961178u, (ushort)ctx->GetU32(0)); // store zero

        sub_0039AC58(ctx, ram);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // restore $s0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // restore $s1

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)(uint)48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// func_0039AE28
    /// Calls func_003AD7F8 when a global is non-zero and bit 0 of the state word is clear,
    /// then clears that global.
    /// </summary>
    public static unsafe void sub_0039AE28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0039AE28, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 4849664);
        // Store $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294961168u));
        // $s0 keeps 0x4A0000 so that the clearing store at the end still has its base after
        // sub_003AD7F8.
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        // A zero base skips straight to the clearing store, so a second call in a row does nothing
        // more.
        bool skipWait = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        if (!skipWait)
        {
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958976u));
            // XOR then AND with 1 gives 1 only when bit 0 is clear. A set bit matches the path of
            // sub_0039AD70 that never called sub_003AD6B8.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool isClear = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4849664);

            if (!isClear)
            {
                ctx->SetS32(5, 96);
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294961176u));
                ctx->SetS32(3, 5439488);
                ctx->SetS32(2, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940952u));
                // The size is rebuilt as the stored 16-bit value times 96, OR 16, the same value
                // sub_0039AD70 passed whenever its $a0 fit in 16 bits.
                long mult = (long)ctx->GetS32(6) * ctx->GetS32(5);
                ctx->LO = (ulong)(int)mult;
                ctx->HI = (ulong)(int)(mult >> 32);
                ctx->SetS32(6, (int)mult);
                // $a1 is the unrounded pointer from -6124, not the aligned base.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294961172u));
                ctx->SetU64(31, 0x39AE80UL);
                ctx->SetU64(6, ctx->GetU64(6) | 16UL);

                sub_003AD7F8(ctx, ram);
            }
        }

        // Clear the global
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961168u, (uint)ctx->GetU32(0));

        // Stack teardown
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)(uint)32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// func_0039AE98
    /// Copies a 256-byte table to the stack, sums table entries indexed by bytes of $a0,
    /// and compares against a lookup entry. Contains a switch jump table.
    /// </summary>
    public static unsafe void sub_0039AE98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0039AE98, ctx, ram)) return;

        // The length moves to $a2 and stays there throughout; $a1 becomes length-2 for the range
        // check.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // move $a2, $a1
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        ctx->SetS32(5, ctx->GetS32(6) + -2);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16)); // $s0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(31));  // $ra

        // The compare is unsigned: lengths 2..18 give 0..16 and pass. Length 0 or 1 gives a
        // negative value that reads as huge, so it fails like lengths above 18 and the result is
        // 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 17UL ? 1 : 0));
        bool skipLargeFunc = (ctx->GetU64(2) == ctx->GetU64(0));
        // $t0 keeps the string pointer because $a0 becomes the copy destination.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0)); // move $t0, $a0
        bool resultSet = false;

        if (!skipLargeFunc)
        {
            ctx->SetS32(3, 5177344);
            // The source is the 256-byte table at 0x4F0000-30432. Its address is constant, so
            // every call takes the same copy branch.
            ctx->SetS32(3, (int)ctx->GetU32(3) + -30432);
            ctx->SetU64(2, ctx->GetU64(3) & 7UL); // 8-byte alignment
            bool copyIsIterative = (ctx->GetU64(2) != ctx->GetU64(0));
            // The copy goes to sp+0..255, so indexing it by any byte value stays below the saved
            // $ra at sp+256.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

            if (copyIsIterative)
            {
                // Unaligned 256-byte copy
                ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                // $a3 keeps length-2 because $a1 is a temporary inside the loop. The loop stops
                // when the source reaches start+256, after eight 32-byte rounds.
                ctx->SetS32(2, (int)ctx->GetU32(3) + (int)(uint)256);
                bool ne;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 31u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(4) + 24u);
                    ctx->SetS32(3, (int)ctx->GetU32(3) + (int)(uint)32);
                    ne = (ctx->GetU64(3) != ctx->GetU64(2));
                    ctx->SetS32(4, (int)ctx->GetU32(4) + (int)(uint)32);
                } while (ne);

                // $a1 gets the full length back.
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            }
            else
            {
                // Aligned 256-byte copy
                ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(2, (int)ctx->GetU32(3) + (int)(uint)256);
                bool ne2;
                do
                {
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(5));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(10));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(11));
                    ctx->SetS32(3, (int)ctx->GetU32(3) + (int)(uint)32);
                    ne2 = (ctx->GetU64(3) != ctx->GetU64(2));
                    ctx->SetS32(4, (int)ctx->GetU32(4) + (int)(uint)32);
                } while (ne2);
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            }

            // Select the entry point into the summing sequence
            ctx->SetU64(2, (ulong)(ctx->GetU64(7) < 7UL ? 1 : 0));
            // When length-2 is below 7 (lengths 2..8), the jump table at 0x4F0000-29888 chooses
            // the entry; longer strings skip it and sum all three bytes.
            bool skipTable = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5177344);
            int entry = 0;

            if (!skipTable)
            {
                ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, (int)ctx->GetU32(2) + -29888); // jump table
                ctx->SetS32(3, (int)ctx->GetU32(3) + (int)ctx->GetU32(2));
                // Each slot is a 4-byte code address at offset (length-2)*4. Example: length 5
                // reads slot 3 at offset 12.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

                uint jumpTarget = ctx->GetU32(4);
                switch (jumpTarget)
                {
                    case 0x39AF84u: entry = 0; break;
                    case 0x39AF94u: entry = 1; break;
                    case 0x39AFA4u: entry = 2; break;
                    // Any address other than the three mapped entries goes to JumpIndirect, and
                    // this method returns without reaching OnReturn.
                    default:
                        RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                        return;
                }
            }

            // The blocks fall through: entry 0 adds the bytes at +7, +3 and +1, entry 1 adds +3
            // and +1, and entry 2 adds only +1, each looked up in the stack table.
            if (entry <= 0)
            {
                // byte at offset +7
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 7u));
                ctx->SetS32(3, (int)ctx->GetU32(29) + (int)ctx->GetU32(2));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                // This block starts from the length in $a2, so the full sum is length + T[s[7]] +
                // T[s[3]] + T[s[1]], each byte zero-extended. Example: length 9 with lookups 4, 10
                // and 20 gives 43.
                ctx->SetS32(5, (int)ctx->GetU32(6) + (int)ctx->GetU32(4));
            }
            if (entry <= 1)
            {
                // byte at offset +3
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 3u));
                ctx->SetS32(3, (int)ctx->GetU32(29) + (int)ctx->GetU32(2));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, (int)ctx->GetU32(5) + (int)ctx->GetU32(4));
            }
            // byte at offset +1
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1u));
            ctx->SetS32(3, (int)ctx->GetU32(29) + (int)ctx->GetU32(2));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(5, (int)ctx->GetU32(5) + (int)ctx->GetU32(4));

            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 50UL ? 1 : 0));
            // A sum of 50 or more gives no match. A smaller sum indexes the signed-byte table at
            // 0x4A0000-5872.
            bool outOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4849664);

            if (!outOfRange)
            {
                ctx->SetS32(2, (int)ctx->GetU32(2) + -5872);
                ctx->SetS32(2, (int)ctx->GetU32(5) + (int)ctx->GetU32(2));
                ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                // A negative byte returns 0. Otherwise it indexes the length bytes at
                // 0x4A0000-6112 and the 8-byte entries at 0x4A0000-6080.
                bool neg = (ctx->GetS64(4) < 0L);
                ctx->SetS32(2, 4849664);

                if (!neg)
                {
                    ctx->SetS32(2, (int)ctx->GetU32(2) + -6112);
                    ctx->SetS32(2, (int)ctx->GetU32(4) + (int)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    // The stored length must equal the input length; $v0 is zeroed first, so a
                    // mismatch returns 0.
                    bool lengthMismatch = (ctx->GetU64(6) != ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

                    if (lengthMismatch)
                    {
                        resultSet = true;
                    }
                    else
                    {
                        ctx->SetS32(2, 4849664);
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 3);
                        ctx->SetS32(2, (int)ctx->GetU32(2) + -6080);
                        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                        // $s0 holds the entry address (index*8 + base) so it survives the call.
                        // The entry's first word points to its key.
                        ctx->SetS32(16, (int)ctx->GetU32(3) + (int)ctx->GetU32(2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                        // The first characters are compared as sign-extended bytes, so a mismatch
                        // there returns 0 without calling sub_0047C2F0.
                        if (ctx->GetU64(4) != ctx->GetU64(2))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            resultSet = true;
                        }
                        else
                        {
                            // sub_0047C2F0 gets both pointers advanced by one and a length of
                            // length-1.
                            ctx->SetS32(4, (int)ctx->GetU32(8) + 1);
                            ctx->SetS32(5, (int)ctx->GetU32(5) + 1);
                            ctx->SetU64(31, 0x39B01CUL);
                            ctx->SetS32(6, (int)ctx->GetU32(6) + -1);
                            sub_0047C2F0(ctx, ram);

                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            bool retNull = (ctx->GetU64(3) == ctx->GetU64(0));
                            // A zero return makes the entry address in $s0 the result. A non-zero
                            // return leaves resultSet false, and the fallback returns 0.
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            if (retNull) resultSet = true;
                        }
                    }
                }
            }
        }

        // Default fallback
        if (!resultSet)
        {
            // $v0 = 0 for every path that set no result, including lengths outside 2..18.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // Stack teardown
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u)); // restore $s0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(29, ctx->GetS32(29) + (int)(uint)288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
