/*
 * Appends packets of 128-bit quadwords to a buffer owned by the object whose address arrives in
 * register 4, with flag bits in the word at object+512 choosing what is written. When flag 16 is
 * set, sub_0041FDD0 runs first. The code then checks the room left between the words at +1568 and
 * +1572, and when the buffer is too full it calls sub_0041D198 and resets both words. Flags 1, 2
 * and 4 copy blocks from the object into one packet, which gets a 32-byte header and a 16-byte
 * trailer, and flag 8 appends a separate 48-byte packet. The word at +1572 is the write pointer
 * shared by every step, and the low eight flag bits are cleared at the end.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // Function: sub_0041FEE8 at 0x0041FEE8
    public static unsafe void sub_0041FEE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's CheckEntry returns true, the whole body is skipped, including the
        // stack frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0041FEE8, ctx, ram)) return;
        // Register 29 is the stack pointer here. The code reserves 32 bytes, saves all 128 bits of
        // register 16 at +16 and saves register 31 at +0, because both are overwritten below and
        // restored at the end.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Adding register 0 (always zero on this CPU) is a plain move. Register 16 keeps the
        // object base for the whole function, because register 4 is reused as scratch and as a
        // call argument.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u))));
        // Mask 16 on the flag word at base+512 decides whether sub_0041FDD0 runs before the write
        // pointer at base+1572 is read.
        ctx->SetU64(2, (ctx->GetU64(2) & 16ul));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
        }
        else
        {
            // This overwrites the caller's register 31; the copy saved at sp+0 is what gets
            // restored before OnReturn.
            ctx->SetU64(31, 4325136ul);
            sub_0041FDD0(ctx, ram);
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
        }
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u))));
        // Room check: register 2 becomes [base+1572] - [base+1568] + 464 and is then tested
        // against 16337. For example, pointers 15872 bytes apart give 16336, which keeps the
        // buffer, while pointers 15873 bytes apart give 16337, which takes the reset branch.
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 464)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 16337L ? 1 : 0)));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u))));
        }
        else
        {
            ctx->SetU64(31, 4325172ul);
            // Reset path: sub_0041D198 receives the object base in register 4. Afterwards +1568
            // and +1572 get the same start value, +1576 gets 16368 and +1580 gets 1, so the
            // pointer difference starts again at zero.
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0041D198(ctx, ram);
            ctx->SetS32(2, unchecked((int)1879048192u));
            ctx->SetS32(3, unchecked((int)(1u)));
            ctx->SetS32(4, unchecked((int)16368u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            // Both branches end by reloading the flag word into register 2, which the code below
            // tests bit by bit.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u))));
        }
        // Register 3 counts the quadwords copied into this packet (at most 23, from flags 1, 2 and
        // 4), and a zero count skips the header and trailer.
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
        bool noBlock1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 9 tracks the packet end. Data starts 32 bytes past the write pointer, which
        // leaves room for the header filled in later.
        ctx->SetS32(9, unchecked((int)(ctx->GetS32(5) + 32)));
        if (!noBlock1)
        {
            // Flag 1 copies 10 quadwords (160 bytes) from base+112 to ptr+32, so the end moves to
            // ptr+192.
            ctx->SetS32(8, unchecked((int)(ctx->GetS32(5) + 192)));
            ctx->SetU64(4, (ctx->GetU64(9) + ctx->GetU64(0)));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(16) + 112)));
            ctx->SetS32(5, unchecked((int)10u));
            bool more;
            // Each pass copies one quadword and decrements the count before testing it, so a count
            // of n runs exactly n times; for n = 10, the count reaches 0 after the tenth copy.
            do
            {
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -1)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 16)));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
                more = ctx->GetS64(5) > 0L;
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 16)));
            } while (more);
            // Register 4 served as the destination pointer, so the flag word is reloaded into it
            // for the tests that follow.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u))));
            ctx->SetU64(9, (ctx->GetU64(8) + ctx->GetU64(0)));
            ctx->SetS32(3, unchecked((int)10u));
        }
        ctx->SetU64(2, (ctx->GetU64(4) & 2ul));
        bool noBlock2 = ctx->GetU64(2) == ctx->GetU64(0);
        // The flag-4 test is computed here because register 2 survives when the flag-2 block is
        // skipped. Inside that block SetVec(2) overwrites register 2, so the test is recomputed
        // after its loop.
        ctx->SetU64(2, (ctx->GetU64(4) & 4ul));
        if (!noBlock2)
        {
            // Flag 2 appends 10 quadwords from base+272 at the current end, and register 8 holds
            // the new end 160 bytes further on.
            ctx->SetU64(4, (ctx->GetU64(9) + ctx->GetU64(0)));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 10)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(16) + 272)));
            ctx->SetS32(6, unchecked((int)10u));
            ctx->SetS32(8, unchecked((int)(ctx->GetS32(4) + 160)));
            bool more;
            do
            {
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + -1)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 16)));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
                more = ctx->GetS64(6) > 0L;
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 16)));
            } while (more);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u))));
            ctx->SetU64(9, (ctx->GetU64(8) + ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(4) & 4ul));
        }
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            // Flag 4 appends 3 quadwords (48 bytes) from base+432 in the same way.
            ctx->SetU64(4, (ctx->GetU64(9) + ctx->GetU64(0)));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 3)));
            ctx->SetS32(8, unchecked((int)(ctx->GetS32(4) + 48)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(16) + 432)));
            ctx->SetS32(6, unchecked((int)3u));
            bool more;
            do
            {
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + -1)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 16)));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
                more = ctx->GetS64(6) > 0L;
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 16)));
            } while (more);
            ctx->SetU64(9, (ctx->GetU64(8) + ctx->GetU64(0)));
        }
        bool nothingCopied = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(3) | 32768ul));
        if (!nothingCopied)
        {
            // The header goes at the write pointer, which is not yet advanced. With n copied
            // quadwords, word 0 is (n+2) | 268435456 and words 1 and 2 are zero. Word 3 is ((n+1)
            // << 16) | 1811939328 | 32768. The doubleword at +16 is the zero-extended (n | 32768)
            // ORed with 32768 << 45, and the doubleword at +24 is 14. For n = 23, word 0 is 25 |
            // 268435456.
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(3) + 1)));
            ctx->SetS32(4, unchecked((int)1811939328u));
            ctx->SetU64(2, ctx->GetU64(2) << 32);
            ctx->SetU64(4, (ctx->GetU64(4) | 32768ul));
            ctx->SetS32(7, unchecked((int)(ctx->GetU32(7) << 16)));
            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            ctx->SetS32(8, unchecked((int)268435456u));
            ctx->SetU64(5, (ctx->GetU64(0) | 32768ul));
            ctx->SetU64(5, ctx->GetU64(5) << 45);
            ctx->SetU64(7, (ctx->GetU64(7) | ctx->GetU64(4)));
            ctx->SetU64(2, ctx->GetU64(2) >> 32);
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 2)));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(8)));
            ctx->SetS32(4, unchecked((int)14u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 24u, ctx->GetU64(4));
            ctx->SetS32(3, unchecked((int)4849664u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetU32(7));
            ctx->SetS32(5, unchecked((int)335544320u));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(0));
            // The write pointer moves to the data end, where a 16-byte trailer goes. Its word 0 is
            // 268435456, words 1 and 2 are zero, and word 3 is the word at 4849664+16560 shifted
            // right by 3, ORed with 335544320. The pointer then advances 16 more bytes.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(9));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16560u))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(8));
            ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) >>> 3)));
            // Each field rereads base+1572 instead of using register 9; both hold the same address
            // after the store above.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(4));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u))));
        ctx->SetU64(2, (ctx->GetU64(2) & 8ul));
        bool noBlock4 = ctx->GetU64(2) == ctx->GetU64(0);
        // Flag 8 does not depend on the count: it appends a 48-byte packet at the current write
        // pointer, after any trailer written above.
        ctx->SetS32(2, unchecked((int)268435456u));
        if (!noBlock4)
        {
            // The word at base+544 is copied to base+508 as raw bits through FPU register 0, so no
            // float conversion takes place.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 544u));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            // The header has word 0 = 268435458, words 1 and 2 zero and word 3 = 1812070400 | 57.
            // The pointer advances by 48, and the two quadwords from base+480 are copied to ptr+16
            // and ptr+32.
            ctx->SetU64(2, (ctx->GetU64(2) | 2ul));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 508u, ctx->GetFpuBits(0));
            ctx->SetS32(4, unchecked((int)1812070400u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(4) | 57ul));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(16) + 480)));
            ctx->SetS32(6, unchecked((int)2u));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(4));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + 48)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 16)));
            bool more;
            do
            {
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + -1)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 16)));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(3), ctx->GetVec(2));
                more = ctx->GetS64(6) > 0L;
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 16)));
            } while (more);
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u))));
        // Masking with -256 clears the low eight flag bits, which include 1, 2, 4, 8 and 16 tested
        // above; higher bits are kept.
        ctx->SetS32(3, -256);
        // Registers 31 and 16 are restored and the 32-byte frame is released, then the restored
        // register 31 is passed to OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
