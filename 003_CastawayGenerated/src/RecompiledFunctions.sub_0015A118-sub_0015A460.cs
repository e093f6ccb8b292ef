/*
 * Two routines share one table of 32-byte entries. Its base is loaded through the pointer word at
 * 0x490000+8160, and each entry is chosen by the index word at offset 0 of the object passed in
 * register 4. sub_0015A118 copies the index and two other words from the object in register 5 into
 * that object and copies 104 and 32 bytes from fixed addresses into its stack frame. It then fills
 * the entry's +20, +24 and +28 words and walks both stack buffers as 8-byte records, calling
 * sub_0014F4C0 or sub_0014F740 and then sub_00462EE8 for each record. sub_0015A460 works on the
 * same kind of entry: it passes the +20 word to sub_00462E08 and resets it to -1, clears +24 and
 * sets +4 back to +0. Both routines run the guarded chain sub_00346710, sub_00346758 and a
 * follow-up, and both branch on the object's word at +100 and the flag at 0x490000+8332, with
 * register 29 as stack pointer and register 31 as the address handed to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in register 4 (the object being set up) and register 5 (a source object);
    /// register 0 reads as zero, so "x + GetU64(0)" is a plain register copy.
    /// </summary>
    public static void sub_0015A118(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the whole body, frame set-up
        // included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x15A118, ctx, ram)) return;
        // Reserves 304 bytes: sp+0..103 and sp+112..143 receive copied data, sp+144 holds the
        // saved return address, and sp+160..303 hold the 128-bit registers 16-23 and 30, which the
        // epilogue restores.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        // Register 6 keeps the source object because register 5 is reused as a mask a few lines
        // later.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        ctx->SetS32(2, -0x10000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        // -0x10000 OR 0xFFF0 gives a value whose low 32 bits are 0xFFFFFFF0.
        ctx->SetU64(2, ctx->GetU64(2) | 65520UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        ctx->SetS32(5, -0x10);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        // The source's word at +4 becomes the destination's word at 0, the index that later
        // selects the 32-byte table entry.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 480u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(4));
        // With register 5 already -16, (old | 0xFFFFFFF0) & 0xFFFFFFF0 yields 0xFFFFFFF0 whatever
        // the old word at +480 held; for example, old 0x7 becomes 0xFFFFFFF7 and then 0xFFFFFFF0.
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        ctx->SetS32(4, 0x4B0000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(4, ctx->GetS32(4) + 224);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 480u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 484u, ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
        // Tests the source address 0x4B0000+224 for 8-byte alignment. An aligned source takes the
        // plain 64-bit copy loop, and an unaligned one takes the left/right partial loads and
        // stores; both branches copy the same bytes.
        ctx->SetU64(2, ctx->GetU64(4) & 7UL);
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 476u, ctx->GetU32(5));
        if (!b)
        {
            // The loop stops when the source pointer reaches start+96, so it runs three times at
            // 32 bytes each into sp+0..95. Registers 5, 7, 21-23 and 30 are set identically in
            // both branches for use after the copy.
            ctx->SetS32(2, ctx->GetS32(4) + 96);
            ctx->SetS32(5, 0x4B0000);
            ctx->SetS32(21, ctx->GetS32(29) + 112);
            ctx->SetS32(22, 0x490000);
            ctx->SetS32(7, 0x4A0000);
            ctx->SetS32(23, 0x490000);
            ctx->SetS32(30, 0x4B0000);
            bool c;
            do
            {
                // Each doubleword is assembled from a left and a right partial access, so neither
                // the source nor the stack destination needs 8-byte alignment.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(4) + 24u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(3) + 24u);
                ctx->SetS32(4, ctx->GetS32(4) + 32);
                c = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(3, ctx->GetS32(3) + 32);
            }
            while (c);
        }
        else
        {
            ctx->SetS32(2, ctx->GetS32(4) + 96);
            ctx->SetS32(5, 0x4B0000);
            ctx->SetS32(21, ctx->GetS32(29) + 112);
            ctx->SetS32(22, 0x490000);
            ctx->SetS32(7, 0x4A0000);
            ctx->SetS32(23, 0x490000);
            ctx->SetS32(30, 0x4B0000);
            bool d;
            do
            {
                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u));
                ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(8));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU64(9));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU64(10));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU64(11));
                ctx->SetS32(4, ctx->GetS32(4) + 32);
                d = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(3, ctx->GetS32(3) + 32);
            }
            while (d);
        }
        // One more doubleword after the loop brings the first stack buffer to 104 bytes, which is
        // 13 records of 8 bytes for the first walk below.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
        // Copies 32 bytes from 0x4B0000-1032 into sp+112..143, the four 8-byte records of the
        // second walk.
        ctx->SetS32(4, ctx->GetS32(5) + -1032);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 112u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 127u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 120u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(4) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 143u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 136u);
        // The entry address is table base + index*32, where the index is the source's word at +4;
        // index 3, for example, gives base+96.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8160u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 5);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 396u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 1664u));
        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
        // Clears the entry's +28 word and sets +24 to the destination object before calling
        // sub_004111C0 with the word at 0x4A0000+1664; register 31 holds the address to resume at.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
        ctx->SetU64(31, 0x15A2C4UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(19));
        sub_004111C0(ctx, ram);
        // The destination's word at +396 becomes the argument in register 6; when it is zero, the
        // fixed address 0x4B0000-96 is used instead.
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        var e = !(ctx->GetU64(6) == ctx->GetU64(0));
        // Register 20 keeps the value sub_004111C0 left in register 2. It is the first argument to
        // sub_00462CF0 and to every sub_00462EE8 call below.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        if (!e)
        {
            ctx->SetS32(2, 0x4B0000);
            ctx->SetS32(6, ctx->GetS32(2) + -96);
        }
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, 0x64);
        ctx->SetU64(31, 0x15A2ECUL);
        ctx->SetS32(18, 0xC);
        sub_00462CF0(ctx, ram);
        // sub_00462CF0's result is stored in the entry's +20 word, which each sub_00462EE8 call
        // re-reads and which sub_0015A460 later passes to sub_00462E08.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(2));
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // Walks the 104-byte buffer at sp+0 as 8-byte records of two words. Each record goes to
        // sub_0014F4C0 with the entry, then its first word goes to sub_00462EE8. Register 18
        // starts at 12 and is decremented before the test, so 13 records are visited as long as it
        // changes nowhere else.
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x15A308UL);
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            sub_0014F4C0(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            ctx->SetU64(31, 0x15A31CUL);
            ctx->SetS32(16, ctx->GetS32(16) + 8);
            sub_00462EE8(ctx, ram);
            if (ctx->GetS64(18) < 0L) break;
            // The next record's +4 word is loaded only after register 16 has advanced, matching
            // the load made before the loop for the first record.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        // The second walk covers the 32 bytes at sp+112. Register 18 = 3 gives four records, each
        // a signed halfword at 0, a signed halfword at +2 and a word at +4, all passed to
        // sub_0014F740.
        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(18, 3);
        // Register 21 is free once copied into register 16, so it now holds the alternative third
        // argument for sub_00462EE8.
        ctx->SetS32(21, 0xF0000);
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            ctx->SetU64(31, 0x15A34CUL);
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 2u));
            sub_0014F740(ctx, ram);
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(6, 0xF00000);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // A zero first halfword selects 0xF0000 instead of 0xF00000 as the third argument.
            if (ctx->GetU64(2) == 0UL) ctx->SetU64(6, ctx->GetU64(21));
            ctx->SetU64(31, 0x15A368UL);
            ctx->SetS32(16, ctx->GetS32(16) + 8);
            sub_00462EE8(ctx, ram);
            if (ctx->GetS64(18) < 0L) break;
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
        }
        // Re-derives the entry from the destination's word at 0 rather than reusing register 17; a
        // zero table base gives a zero entry and skips the call chain.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8160u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        var f = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        if (!f)
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)ctx->GetU32(4) << 5);
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
        }
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x15A3A0UL);
            // sub_00346710's result feeds sub_00346758. Only a non-zero result from that goes on
            // to sub_003460D0, together with the entry's +20 word.
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 0x15A3A8UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00346758(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetU64(31, 0x15A3BCUL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003460D0(ctx, ram);
            }
        }
        // The same bit pattern is written to the destination's words at +80 and +84 by way of FPU
        // register 0.
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 100u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 84u, ctx->GetFpuBits(0));
        var h = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 80u, ctx->GetFpuBits(0));
        // Only when the destination's word at +100 is zero, sub_002800F0's result, the address of
        // that word and 0x4B0000+328 are passed to sub_002803B0.
        if (!h)
        {
            ctx->SetU64(31, 0x15A3DCUL);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 0x4B0000);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 328);
            ctx->SetU64(31, 0x15A3F0UL);
            ctx->SetS32(5, ctx->GetS32(19) + 100);
            sub_002803B0(ctx, ram);
        }
        // A non-zero word at 0x490000+8332 enables the sub_0017B8E8 call on the destination.
        // Register 8 is set again afterwards, so both paths reach the argument set-up with the
        // same base.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8332u));
        var i = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(8, 0x510000);
        if (!i)
        {
            ctx->SetU64(31, 0x15A404UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0017B8E8(ctx, ram);
            ctx->SetS32(8, 0x510000);
        }
        // Sets up the arguments for sub_002BBBF0: the word at 0x510000+19376+84, 0x22, register 30
        // (0x4B0000 from the copy set-up) plus 360, 0x4B0000+384, then 1, 1 and 0.
        ctx->SetS32(9, 0x4B0000);
        ctx->SetS32(2, ctx->GetS32(8) + 19376);
        ctx->SetS32(7, ctx->GetS32(9) + 384);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
        ctx->SetS32(6, ctx->GetS32(30) + 360);
        ctx->SetS32(5, 0x22);
        ctx->SetS32(8, 1);
        ctx->SetS32(9, 1);
        ctx->SetU64(31, 0x15A430UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002BBBF0(ctx, ram);
        // Restores the saved registers from the frame, releases the 304 bytes and returns to the
        // address saved in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4 and keeps it in register 17 for the whole routine.
    /// </summary>
    public static void sub_0015A460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x15A460, ctx, ram)) return;
        // Uses a 64-byte frame: the return address at sp+0 and registers 18, 17 and 16 at +16, +32
        // and +48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, 0x490000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8332u));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // When the flag at 0x490000+8332 is set, sub_0017B868 runs with the object still in
        // register 4, followed by sub_0016D6F8 on the object if its word at +484 is non-zero.
        // Register 3 is set to 0x490000 on every path, so the table lookup sees the same value
        // whichever path ran.
        if (!b)
        {
            ctx->SetU64(31, 0x15A48CUL);
            sub_0017B868(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484u));
            var c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 0x490000);
            if (!c)
            {
                ctx->SetU64(31, 0x15A4A0UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0016D6F8(ctx, ram);
                ctx->SetS32(3, 0x490000);
            }
        }
        else
        {
            ctx->SetS32(3, 0x490000);
        }
        // The entry is table base + (object's word at 0)*32, or zero when the base is zero;
        // register 16 keeps 0x490000 for later reloads of the table pointer.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8160u));
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        var d = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!d)
        {
            ctx->SetS32(2, (int)ctx->GetU32(4) << 5);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        }
        var e = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8160u));
        // Runs the same chain as sub_0015A118, but the final call is sub_003460E0 and takes no
        // entry word; the table pointer is reloaded after each step.
        if (!e)
        {
            ctx->SetU64(31, 0x15A4D4UL);
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 0x15A4DCUL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00346758(ctx, ram);
            var f = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8160u));
            if (!f)
            {
                ctx->SetU64(31, 0x15A4ECUL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003460E0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8160u));
            }
        }
        // The entry is recomputed here without a zero-base test. A +20 word of -1 means there is
        // nothing to hand back. Otherwise the word at 0x4A0000+1664 goes to sub_004111C0, that
        // result and the +20 word go to sub_00462E08, and +20 is set to -1.
        ctx->SetS32(18, -1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 5);
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        var g = ctx->GetU64(3) == ctx->GetU64(18);
        ctx->SetS32(2, 0x4A0000);
        if (!g)
        {
            ctx->SetU64(31, 0x15A518UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664u));
            sub_004111C0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetU64(31, 0x15A524UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00462E08(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(18));
        }
        // The entry's +0 and +4 words are read as a start and an end address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(3) ? 1 : 0));
        var h = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) - ctx->GetS32(4));
        if (!h)
        {
            ctx->SetS32(4, ctx->GetS32(4) + 12);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(3) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(4, ctx->GetS32(4) + 12);
            }
        }
        // Register 5 holds end minus start, so subtracting it from the end gives back the start.
        // With +0 = 0x1000 and +4 = 0x1030, register 5 is 0x30 and +4 is rewritten as 0x1000.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
        // Clears the entry's +24 word, which sub_0015A118 sets to its destination object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        // When the object's word at +100 is non-zero, sub_002800F0's result, the address of that
        // word and 0x4B0000+400 go to sub_00280418. Register 16 is restored from the frame before
        // the test and again after the call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
        var i = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (!i)
        {
            ctx->SetU64(31, 0x15A578UL);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 0x4B0000);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 100);
            ctx->SetU64(31, 0x15A58CUL);
            ctx->SetS32(6, ctx->GetS32(6) + 400);
            sub_00280418(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        // Restores registers 17, 18 and 31, releases the 64-byte frame and returns.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
