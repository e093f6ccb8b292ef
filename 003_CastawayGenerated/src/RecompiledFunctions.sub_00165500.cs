/*
 * Initializes an object in emulated PS2 memory, addressed by register 4 on entry, from a 44-byte
 * record addressed by register 5 and from fixed tables, then makes a fixed series of subroutine
 * calls on the object or on values derived from it. Register 29 serves as the stack pointer. Its
 * 320-byte frame holds saved registers 16–23 and 31, plus two scratch buffers that are filled
 * early and walked later by two 8-byte-stride loops: 104 bytes at offset 0 and 36 bytes at offset
 * 0x70. A flags word at object offset 0x1F0 is zeroed, then gets bits 0x100, 0x200 and 0x8 set or
 * cleared according to record fields, and bit 0x8 finally picks the value 7 or 9 stored at offset
 * 0x60. Both exits, including the early one when sub_0015A078 returns zero, go through
 * RestoreFrame, so saved registers and the stack pointer come back before control returns to the
 * dispatcher.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00165500(CpuContext* ctx, byte* ram)
    {
        // EE entry 0x00165500
        if (RuntimeDispatcher.CheckEntry(0x00165500u, ctx, ram)) { return; }
        // Reserves a 320-byte (0x140) frame. RestoreFrame adds the same amount back, so both must
        // stay in step with every save offset from 176 to 304.
        ctx->SetS32(29, ctx->GetS32(29) + -0x140);
        // Third argument (24) for the sub_0047C480 call below; registers 4 and 5 are set as its
        // first two.
        ctx->SetS32(6, 24);
        // Registers 16 and 18 are saved before the next two lines overwrite them with the incoming
        // arguments; placing those copies above the saves would lose the caller's values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(18));
        // Adding register 0, which is read as zero throughout, is a plain copy. Register 16 keeps
        // the record pointer (incoming register 5) and register 18 keeps the object pointer
        // (incoming register 4) across all later calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 5 is zeroed as the second argument to sub_0047C480; its incoming value is
        // already held in register 16.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(23));
        // The return address is saved because register 31 is overwritten before each call below
        // with the address that follows that call site.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        ctx->SetU64(31, 0x00165540u);
        // sub_0047C480 receives (object + 0x240, 0, 24).
        ctx->SetS32(4, ctx->GetS32(18) + 0x240);
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, 0x004B0000);
        ctx->SetS32(5, ctx->GetS32(3) + 0x6C8);
        // The low three bits of the source address test 8-byte alignment. This chooses between
        // left/right unaligned double loads and plain 64-bit reads for the copy below; only the
        // source is tested, and the destination is the stack pointer.
        ctx->SetU64(2, ctx->GetU64(5) & 7ul);
        bool t4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!t4)
        {
            // The end marker is source + 0x60, so the loop runs three times at 32 bytes each,
            // copying 96 bytes into the stack buffer at offset 0. Register 7 keeps the table's
            // high half for use after the copy.
            ctx->SetS32(2, ctx->GetS32(5) + 0x60);
            ctx->SetS32(7, 0x004B0000);
            bool t5;
            do
            {
                // Each left/right pair assembles one doubleword from a possibly unaligned address:
                // the left half addressed at the last byte (+7), the right half at the first.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(5) + 24u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 24u);
                // Source and destination both advance by 32. After the loop, register 5 points at
                // source + 0x60 and register 4 at stack offset 0x60, which the 8-byte copy after
                // the branch relies on.
                ctx->SetS32(5, ctx->GetS32(5) + 0x20);
                t5 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(4, ctx->GetS32(4) + 0x20);
            }
            while (!t5);
            // The object's flags word at 0x1F0 starts from zero on both paths, before any bit is
            // set below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1F0u, ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(2, ctx->GetS32(5) + 0x60);
            ctx->SetS32(7, 0x004B0000);
            bool t5;
            do
            {
                // Same 96-byte copy as the other branch, using plain doubleword reads because the
                // source is 8-byte aligned.
                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 16u));
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 24u));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(10));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(11));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(3));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(6));
                ctx->SetS32(5, ctx->GetS32(5) + 0x20);
                t5 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(4, ctx->GetS32(4) + 0x20);
            }
            while (!t5);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1F0u, ctx->GetU32(0));
        }

        // Register 6 holds 1, both for the comparison with the record field at 0x220 and as the
        // fallback value written to 0x200.
        ctx->SetS32(6, 0x01);
        // The object's current word at 0x21C is read before the 32-byte record copy below
        // overwrites it; it is written back afterwards.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x21Cu));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // Copies 8 more bytes, making the buffer at stack offset 0 104 bytes long: exactly the 13
        // elements of 8 bytes walked by the first loop.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4));
        // Object word 0 takes record word 4. Later it serves as an index, shifted left by 5, into
        // a table of 32-byte entries.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        // Record bytes 0–43 land in object bytes 0x20C–0x237: 32 bytes here, then 8 bytes and one
        // word below.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 0x213u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 0x20Cu);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 0x21Bu);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 0x214u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 0x223u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 0x21Cu);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + 0x22Bu);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + 0x224u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 32u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 0x233u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 0x22Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x234u, ctx->GetU32(4));
        // Register 7 still holds 0x004B0000 from before the copy loop. The 32 bytes at 0x408 below
        // it go to stack offsets 112–143, and the saved 0x21C word goes to 144, forming the buffer
        // the second loop reads from offset 0x70.
        ctx->SetS32(3, ctx->GetS32(7) + -0x408);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 112u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 127u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 120u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 135u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 128u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 143u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 136u);
        // The record word copied to object 0x220 is compared with 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x220u));
        // Restores the value read before the record copy, so object offset 0x21C keeps its earlier
        // contents rather than record word 16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x21Cu, ctx->GetU32(2));
        bool t4_0 = !(ctx->GetU64(3) == ctx->GetU64(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
        // If the value is 1, bit 0x100 is set, and offset 0x200 takes word 12 of the structure
        // that object word 0x228 (record word 28) points to. Any other value stores 1 at 0x200
        // instead.
        if (!t4_0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1F0u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x228u));
            ctx->SetU64(2, ctx->GetU64(2) | 0x100ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1F0u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x200u, ctx->GetU32(3));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x200u, ctx->GetU32(6));
        }

        // A nonzero word at 0x220 calls sub_0015A078 with the word stored at 0x00491FE4 and the
        // object, and a zero result ends the whole function early. A zero word at 0x220 only
        // clears bit 0x100.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x220u));
        bool t4_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 0x00490000);
        if (!t4_1)
        {
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001656ECu);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1FE4u));
            sub_0015A078(ctx, ram);
            bool t2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (t2)
            {
                RestoreFrame(ctx, ram);
                return;
            }
            // The second argument is built from a high and a low half; register 4 carries the
            // sub_0015A078 result into sub_00151660.
            ctx->SetS32(5, -0x64F40000);
            ctx->SetU64(31, 0x00165700u);
            ctx->SetU64(5, ctx->GetU64(5) | 0x648Dul);
            sub_00151660(ctx, ram);
            // After sub_00151660 returns, bit 0x100 is set and the 8 bytes at 0x228 are copied to
            // 0x204.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1F0u));
            ctx->SetU64(3, ctx->GetU64(3) | 0x100ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1F0u, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 0x22Fu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 0x228u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 0x20Bu);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 0x204u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x224u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1F0u));
            // -0x10000 ORed with 0xFEFF gives a mask with every bit set except 0x100, so the AND
            // clears only that bit.
            ctx->SetS32(2, -0x10000);
            ctx->SetU64(2, ctx->GetU64(2) | 0xFEFFul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1F0u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x224u));
        }

        // Both paths above leave the word at 0x224 in register 2. If it is nonzero, bits 0x200 and
        // 0x8 are set and 0x100 is cleared: flags 0x100 become (0x100 | 0x208) & ~0x100 = 0x208.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x230u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1F0u));
            ctx->SetS32(2, -0x10000);
            ctx->SetU64(2, ctx->GetU64(2) | 0xFEFFul);
            ctx->SetU64(3, ctx->GetU64(3) | 0x208ul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1F0u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x230u));
        }

        // Register 23 keeps this base for the table lookup after the loops, because register 17 is
        // reused as the entry pointer.
        ctx->SetS32(17, 0x00490000);
        // Offset 0x1FC is zeroed and offset 0x1F4 takes the object word at 0x230.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1FCu, ctx->GetU32(0));
        ctx->SetU64(23, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00165774u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1F4u, ctx->GetU32(2));
        // sub_00346710's result is passed to sub_00346758. That result, kept in register 16, is
        // the structure read from offset 1788 onward and is later passed to sub_003457E8 along
        // with 2.
        sub_00346710(ctx, ram);
        ctx->SetU64(31, 0x0016577Cu);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00346758(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(18) + 0x08);
        // Bytes 1788–1795 of that structure go to object bytes 0x08–0x0F; the object word at 0x10
        // ends up zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(16) + 1788u);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1796u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(18) + 0xFu);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(18) + 0x08u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x10u, ctx->GetU32(10));
        ctx->SetU64(31, 0x001657A4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(0));
        // sub_00152EA8 receives object + 8, the field block just filled.
        sub_00152EA8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001657B0u);
        ctx->SetS32(5, 0x02);
        sub_003457E8(ctx, ram);
        // The two zeroed stack words are copied out twice, clearing object bytes 0x34–0x43 as two
        // 8-byte stores; the words are zeroed again between the copies.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(0));
        ctx->SetS32(6, 0x004A0000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(0));
        ctx->SetS32(16, 0x004B0000);
        ctx->SetS32(16, ctx->GetS32(16) + 0x730);
        // Register 21 points at the 36-byte stack buffer for the second loop.
        ctx->SetS32(21, ctx->GetS32(29) + 0x70);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 167u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 160u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 0x3Bu);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 0x34u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 167u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 160u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(18) + 0x43u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(18) + 0x3Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
        // The table base is loaded through the pointer at 0x00491FE0. Object word 0 shifted left
        // by 5 selects a 32-byte entry, so index 3 gives base + 96.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1FE0u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x680u));
        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(5));
        // The entry's word 28 is zeroed and word 0x18 takes the object address; then sub_004111C0
        // is called with the word at 0x004A0680.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
        ctx->SetU64(31, 0x00165818u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x18u, ctx->GetU32(18));
        sub_004111C0(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        bool t4_2 = !(ctx->GetU64(6) == ctx->GetU64(0));
        // sub_004111C0's result, kept in register 20, is the first argument to sub_00462CF0 and to
        // every sub_00462EE8 call below.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        if (!t4_2)
        {
            ctx->SetS32(2, 0x004B0000);
            ctx->SetS32(6, ctx->GetS32(2) + -0x60);
        }
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, 0x64);
        ctx->SetU64(31, 0x00165840u);
        // Register 22 keeps object + 0x64 for the later sub_002803B0 call.
        ctx->SetS32(22, ctx->GetS32(18) + 0x64);
        // sub_00462CF0 receives (register 20, 0, register 6, 100). Its result is stored at entry
        // offset 0x14 and read back before each sub_00462EE8 call.
        sub_00462CF0(ctx, ram);
        // The counter starts at 12 and is decremented before the sign test, so the loop runs 13
        // times (11 down to 0 continue, -1 stops). That covers 13 × 8 = 104 bytes of the buffer at
        // offset 0.
        ctx->SetS32(19, 0x0C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14u, ctx->GetU32(2));
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        // Word 4 of the first 8-byte element is loaded before the loop; each later pass loads the
        // next element's word 4 at the bottom.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));

        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetU64(31, 0x00165860u);
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            // sub_0014F4C0 receives the entry, element word 4 and element word 0. sub_00462EE8
            // then receives register 20, entry word 0x14 and element word 0 again.
            sub_0014F4C0(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14u));
            ctx->SetU64(31, 0x00165874u);
            // The pointer moves to the next element only after this element's word 0 has been read
            // for both calls.
            ctx->SetS32(16, ctx->GetS32(16) + 0x08);
            sub_00462EE8(ctx, ram);
            if (ctx->GetS64(19) < 0L) { break; }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }

        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
        // A counter of 3 gives four passes, reading elements at stack offsets 0x70, 0x78, 0x80 and
        // 0x88. Register 21 is then reused to hold the alternative third argument 0x000F0000.
        ctx->SetS32(19, 0x03);
        ctx->SetS32(21, 0x000F0000);
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0u));

        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            ctx->SetU64(31, 0x001658A4u);
            // Each element holds signed halfwords at +0 and +2 and a word at +4; sub_0014F740
            // receives the entry, the word and both halfwords.
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 2u));
            sub_0014F740(ctx, ram);
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(6, 0x00F00000);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14u));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // sub_00462EE8's third argument is 0x00F00000, or 0x000F0000 when the halfword at +0
            // is zero.
            if (ctx->GetU64(2) == 0x00ul) { ctx->SetU64(6, ctx->GetU64(21)); }
            ctx->SetU64(31, 0x001658C0u);
            ctx->SetS32(16, ctx->GetS32(16) + 0x08);
            sub_00462EE8(ctx, ram);
            if (ctx->GetS64(19) < 0L) { break; }
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0u));
        }

        // The same 32-byte entry is looked up again through register 23. A zero table base leaves
        // register 17 at zero, which skips the calls below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x1FE0u));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
        bool t4_3 = !(ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0u));
        if (!t4_3)
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)(ctx->GetU32(3) << 5));
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        }

        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x001658F8u);
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 0x00165900u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00346758(ctx, ram);
            // sub_003460D0 is called with sub_00346758's result and entry word 0x14, but only when
            // that result is nonzero.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14u));
                ctx->SetU64(31, 0x00165914u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003460D0(ctx, ram);
            }
        }

        ctx->SetU64(31, 0x0016591Cu);
        // sub_002800F0's result becomes the first argument of sub_002803B0, followed by object +
        // 0x64 and 0x004B0740.
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 0x004B0000);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 0x740);
        ctx->SetU64(31, 0x00165930u);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        sub_002803B0(ctx, ram);
        // Bit 0x8 of the flags, which the nonzero-0x224 branch above sets, picks 9 instead of 7
        // for object offset 0x60.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1F0u));
        ctx->SetS32(5, 0x09);
        ctx->SetS32(3, 0x07);
        ctx->SetS32(6, 0x01);
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 0x01ul);
        if (ctx->GetU64(2) != 0x00ul) { ctx->SetU64(3, ctx->GetU64(5)); }
        ctx->SetS32(2, 0x00490000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x60u, ctx->GetU32(3));
        ctx->SetU64(31, 0x00165960u);
        // Stores 1 at 0x0049208C before sub_0017B8E8 is called with the object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x208Cu, ctx->GetU32(6));
        sub_0017B8E8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016596Cu);
        // sub_00169D18 receives the object and its word at 0x1FC. That word was zeroed earlier and
        // is read again after sub_0017B8E8 returns.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1FCu));
        sub_00169D18(ctx, ram);
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(6, 0x004B0000);
        ctx->SetS32(2, ctx->GetS32(2) + 0x4BB0);
        ctx->SetS32(7, 0x004B0000);
        // The final call, sub_002BBBF0, receives the word at 0x00514BB0 + 0x54, then 40, two table
        // addresses, 1, 1 and 0, in registers 4 through 10.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x54u));
        ctx->SetS32(6, ctx->GetS32(6) + 0x760);
        ctx->SetS32(7, ctx->GetS32(7) + 0x778);
        ctx->SetS32(5, 0x28);
        ctx->SetS32(8, 0x01);
        ctx->SetS32(9, 0x01);
        ctx->SetU64(31, 0x0016599Cu);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002BBBF0(ctx, ram);

        // Normal exit; it shares RestoreFrame with the early exit after sub_0015A078.
        RestoreFrame(ctx, ram);

        // Reloads registers 16–23 and 31 from the offsets used at entry, releases the 320-byte
        // frame and passes the restored return address to RuntimeDispatcher.OnReturn. It depends
        // on register 29 still holding the value set at entry.
        static void RestoreFrame(CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x140);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
