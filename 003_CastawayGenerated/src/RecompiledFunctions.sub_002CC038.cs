/*
 * Initializes a large record whose address arrives in register 4 and is kept in register 23 for
 * the whole body, then hands that same address back in register 2. It first clears and seeds fixed
 * fields, runs helper routines on the words at offsets 180 to 196, and zeroes three back-to-back
 * tables starting at offset 296. Next it builds five 16-byte records at offsets 40 to 119, and it
 * reads nine shared words from slots around the global base 4784128, filling any slot that is
 * still zero. The addresses it reads are stored at offsets 4 to 36. It then passes table entries
 * to those shared values, each call gated on the word at offset 0, including a nested loop over
 * slots 1 to 5 with per-slot counts from sub_002E3DB8. Registers 16 to 23, 30 and 31 are saved in
 * a 208-byte frame and restored before control leaves through RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// All inputs and outputs pass through ctx registers and the ram image. Register 29 is the
    /// stack pointer for this frame, and register 0 is read as zero throughout, so "x + reg0" is a
    /// plain register copy.
    /// </summary>
    public static void sub_002CC038(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this routine's own entry address. When it returns true, nothing
        // below runs, not even the frame setup, so this body changes no register or memory.
        if (RuntimeDispatcher.CheckEntry(0x2CC038, ctx, ram)) return;
        // Opens a 208-byte frame. Bytes 48 to 207 hold the saved registers, and bytes 0 to 39 are
        // scratch used later to build the 16-byte records.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // The value is completed at the next step of register 3 to 5046272 + 13856 = 5060128,
        // which is written into word 132 of the record.
        ctx->SetS32(3, 5046272);
        // The 128-bit saves of registers 16 to 23 and 30 are interleaved with setup work, and each
        // one is read back from the same frame offset before the return.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(23));
        ctx->SetS32(3, ctx->GetS32(3) + 13856);
        // Register 23 is the record base from here on. Every field offset below is relative to it,
        // and it becomes the return value.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(17));
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(18));
        // Registers 16, 18, 19, 20 and 21 end up holding base+136, +180, +188, +192 and +196.
        // These are the addresses given to the helper calls below.
        ctx->SetS32(16, ctx->GetS32(23) + 136);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(19));
        // 5046272 - 6512 = 5039760. It is written at offset 144 from base+136, which is word 280
        // of the record.
        ctx->SetS32(2, ctx->GetS32(2) + -6512);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(20));
        ctx->SetS32(18, ctx->GetS32(23) + 180);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(21));
        // Register 4 becomes base+180, the argument for the first sub_00261588 call.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(22));
        ctx->SetS32(19, ctx->GetS32(23) + 188);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(30));
        // Register 22 = 1 is written to word 20 of the base+136 block (record word 156) and later
        // to record word 288.
        ctx->SetS32(22, 1);
        // The 64-bit save of register 31 keeps the value that OnReturn receives at the end, since
        // each call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));
        ctx->SetS32(20, ctx->GetS32(23) + 192);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 132U, ctx->GetU32(3));
        ctx->SetS32(21, ctx->GetS32(23) + 196);
        // Clears record words 0 to 24 and the even-stepped words 40 to 128. Words 0 to 36 and 40
        // to 119 are rewritten unconditionally further down with cached addresses and built
        // records.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(0));
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 12U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 16U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 20U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 24U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 48U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 40U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 64U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 56U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 80U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 72U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 96U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 88U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 112U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 104U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 120U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 128U, ctx->GetU32(0));
        // Seeds the block at base+136: its word 144 gets 5039760, words 4 to 16 and 28 to 40 are
        // cleared, word 20 becomes 1 and word 24 becomes -1, from register 3 set above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 136U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20U, ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40U, ctx->GetU32(0));
        // Register 31 is loaded before each call with the value that the callee's exit passes to
        // OnReturn. Each call site has its own value, and these values grow by 8 between adjacent
        // calls.
        ctx->SetU64(31, 2933020UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(3));
        // sub_00261588 takes its argument in register 4. The five calls cover base+180, +184,
        // +188, +192 and +196, which are consecutive 4-byte words.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2933028UL);
        ctx->SetS32(4, ctx->GetS32(23) + 184);
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2933036UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2933044UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2933052UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // Clears more of the base+136 block: words 64 to 84 and the halfwords at 88 and 90, which
        // are record offsets 200 to 227.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90U, (ushort) ctx->GetU32(0));
        ctx->SetS32(17, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64U, ctx->GetU32(0));
        // 5046272 - 1896 = 5044376. It is passed in register 5 to each sub_00261738 call, and
        // register 5 is reloaded before every call.
        ctx->SetS32(17, ctx->GetS32(17) + -1896);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68U, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72U, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84U, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88U, (ushort) ctx->GetU32(0));
        // Clears the alternate words 228, 236, 244, 252, 260 and 268.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 236U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 228U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 252U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 244U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 268U, ctx->GetU32(0));
        ctx->SetU64(31, 2933128UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 260U, ctx->GetU32(0));
        // sub_00261738 runs on base+180, +188, +192 and +196. Base+184 goes only through
        // sub_00261588.
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2933140UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2933152UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2933164UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Word 288 = 1, and words 284 and 292 = 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 288U, ctx->GetU32(22));
        ctx->SetS32(4, ctx->GetS32(23) + 296);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 284U, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 292U, ctx->GetU32(0));
        ctx->SetU64(31, 2933192UL);
        ctx->SetS32(6, 24);
        // sub_0047C480 is called three times with (start, 0, length). The ranges are 296+24=320,
        // 320+96=416 and 416+1536=1952, so together they cover base+296 to base+1951 without gaps.
        // The loops at the end index the tables at 320 and 416.
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(23) + 320);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2933208UL);
        ctx->SetS32(6, 96);
        sub_0047C480(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1536);
        ctx->SetU64(31, 2933224UL);
        ctx->SetS32(4, ctx->GetS32(23) + 416);
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, 2933232UL);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        // sub_002E3C08 gets only the record base, and it runs after all the fields above are set.
        sub_002E3C08(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3014656);
        ctx->SetS32(7, ctx->GetS32(2) + 4024);
        // A LoadDoubleLeft at +7 paired with a LoadDoubleRight at +0 moves 8 bytes from an address
        // that need not be 8-aligned. Here 8 bytes at 5046272+4024 are copied into the frame at
        // sp+16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16U);
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        // Each of the five record blocks gets its own register 17 value: 3014656 plus 14000,
        // 14120, 14240, 14360 and 14480, which are 120 apart. That value always lands in word 12
        // of the record.
        ctx->SetS32(17, ctx->GetS32(3) + 14000);
        {
            // Builds a 16-byte record in frame bytes 0 to 15. Word 8 is the record base, and word
            // 12 is register 17 on both paths. If the base is nonzero, sub_00463750 is called with
            // register 4 = sp, register 5 = the frame copy of the constant and register 6 = 8. If
            // the base is zero, only word 0 is cleared.
            var tmp = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(23));
            if (!tmp)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2933292UL);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + 14120);
        // Copies frame bytes 0 to 15 into record bytes 40 to 55 using unaligned pairs through
        // registers 8 and 4.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(23) + 47U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(23) + 40U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 55U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 48U);
        // This block puts its 8-byte constant (from 5046272+4032) at sp+32 and passes that address
        // directly in register 5, unlike the other blocks, which use sp+16 via register 16. Its
        // record goes to bytes 56 to 71.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 4032);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32U);
        {
            var tmp = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(23));
            if (!tmp)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2933396UL);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + 14240);
        // Copies the third frame record into record bytes 72 to 87.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(23) + 63U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(23) + 56U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(23) + 71U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(23) + 64U);
        // The constant for the third record comes from 5046272+4040.
        ctx->SetS32(2, ctx->GetS32(3) + 4040);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16U);
        {
            var tmp = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(23));
            if (!tmp)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2933500UL);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + 14360);
        // Copies the fourth frame record into bytes 88 to 103, and its constant is taken from
        // 5046272+4048.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 79U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 72U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(23) + 87U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(23) + 80U);
        ctx->SetS32(5, ctx->GetS32(3) + 4048);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16U);
        {
            var tmp = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(23));
            if (!tmp)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2933604UL);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3014656);
        // Copies the fifth frame record into bytes 104 to 119. The constant comes from
        // 5046272+4056.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(23) + 95U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(23) + 88U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(23) + 103U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(23) + 96U);
        ctx->SetS32(17, ctx->GetS32(2) + 14480);
        ctx->SetS32(8, ctx->GetS32(3) + 4056);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16U);
        {
            var tmp = ctx->GetU64(23) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(23));
            if (!tmp)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2933708UL);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(17));
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 4064);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(23) + 111U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(23) + 104U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 119U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 112U);
        // Word 124 = 5046272+4064 = 5050336. Later this value is passed in register 7 to
        // sub_0027ADE8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 124U, ctx->GetU32(2));
        // Shared slots sit at fixed offsets from 4784128. A nonzero slot is reused as is. A zero
        // slot is filled by calling sub_003C03B0 with a size-like argument in register 4, passing
        // its result to a per-slot routine, and storing whatever register 2 then holds back into
        // the slot, so the sequence runs only while the slot is still zero.
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544U));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(16, 4784128);
        }
        else
        {
            ctx->SetU64(31, 2933792UL);
            ctx->SetS32(4, 16);
            // Used only on the zero path. The slot is reread after the store, so register 3 holds
            // the slot value on both paths.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2933800UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544U, ctx->GetU32(2));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544U));
            ctx->SetS32(16, 4784128);
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548U));
        {
            // The condition is inverted relative to the first slot: the fill sequence runs when
            // slot 10548 is zero. The pairings are 10548 with sub_0027B500, 10552 with
            // sub_0027B8D8, 12096 with sub_00280568, 10560 with sub_0027C2A8 and 12100 with
            // sub_00280950, each given 16. Slot 10520 pairs with sub_0027A020 given 20, 10524 with
            // sub_00272B68 given 32, and 10540 with sub_00273678 given 140.
            var tmp = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Each slot value is stored one block late, at the start of the next block: 10544 goes
            // to record word 4, 10548 to 8, 10552 to 12, 12096 to 16, 10560 to 20, 12100 to 24,
            // 10520 to 28 and 10524 to 32. Slot 10540 goes to word 36 further down.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4U, ctx->GetU32(3));
            if (!tmp)
            {
                ctx->SetU64(31, 2933832UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2933840UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548U, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548U));
        // Register 16 is reset to the global base after each block because the zero path's calls
        // may change it.
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552U));
        {
            var tmp = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8U, ctx->GetU32(3));
            if (!tmp)
            {
                ctx->SetU64(31, 2933872UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2933880UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552U, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552U));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096U));
        {
            var tmp = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 12U, ctx->GetU32(3));
            if (!tmp)
            {
                ctx->SetU64(31, 2933912UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2933920UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096U, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096U));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560U));
        {
            var tmp = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 16U, ctx->GetU32(3));
            if (!tmp)
            {
                ctx->SetU64(31, 2933952UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2933960UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560U, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560U));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100U));
        {
            var tmp = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 20U, ctx->GetU32(3));
            if (!tmp)
            {
                ctx->SetU64(31, 2933992UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2934000UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100U, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100U));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520U));
        {
            var tmp = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 24U, ctx->GetU32(3));
            if (!tmp)
            {
                ctx->SetU64(31, 2934032UL);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2934040UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520U, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520U));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524U));
        {
            var tmp = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 28U, ctx->GetU32(3));
            if (!tmp)
            {
                ctx->SetU64(31, 2934072UL);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2934080UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524U, ctx->GetU32(2));
            }
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524U));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
        {
            var tmp = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32U, ctx->GetU32(3));
            if (!tmp)
            {
                ctx->SetU64(31, 2934112UL);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2934120UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540U, ctx->GetU32(2));
            }
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
        // Word 0 becomes 1 only after all cached addresses are stored. Every call below is gated
        // on word 0.
        ctx->SetS32(3, 1);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(16, ctx->GetS32(23) + 40);
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4U));
        ctx->SetS32(5, ctx->GetS32(5) + 4080);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2934164UL);
        // Word 36 receives slot 10540, the last shared value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 36U, ctx->GetU32(2));
        // sub_0027B380 gets record word 4 in register 4, 5046272+4080 in register 5 and base+40,
        // the first built record, in register 6. It runs unconditionally because word 0 was just
        // set to 1.
        sub_0027B380(ctx, ram);
        ctx->SetS32(3, 5046272);
        // Word 0 is read again from memory before each gated call, so if a call writes zero there,
        // every later gated call is skipped.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        {
            var tmp = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + 4096);
            if (!tmp)
            {
                // A second sub_0027B380 call on the same record with the string base advanced to
                // +4096.
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4U));
                ctx->SetU64(31, 2934192UL);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027B380(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        {
            var tmp = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 4112);
            if (!tmp)
            {
                // Four sub_0027B660 calls, each with record word 8, 5046272 plus 4112, 4128, 4144
                // or 4160, and base+56, the second built record.
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8U));
                ctx->SetU64(31, 2934220UL);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        {
            var tmp = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 4128);
            if (!tmp)
            {
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8U));
                ctx->SetU64(31, 2934248UL);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        {
            var tmp = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 4144);
            if (!tmp)
            {
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8U));
                ctx->SetU64(31, 2934276UL);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        {
            var tmp = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 4160);
            if (!tmp)
            {
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8U));
                ctx->SetU64(31, 2934304UL);
                ctx->SetS32(6, ctx->GetS32(23) + 56);
                sub_0027B660(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        {
            var tmp = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 4176);
            if (!tmp)
            {
                // This call also needs word 36 to be nonzero. Register 6 is built in two halves:
                // 6553600 | 44053 = 6597653, because the low 16 bits of 6553600 are zero, so OR
                // acts as addition. Register 7 is word 124, which is 5050336.
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36U));
                var isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (!isEmpty)
                {
                    ctx->SetS32(6, 6553600);
                    ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124U));
                    ctx->SetU64(31, 2934348UL);
                    ctx->SetU64(6, ctx->GetU64(6) | 44053UL);
                    sub_0027ADE8(ctx, ram);
                    ctx->SetS32(2, 5046272);
                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                }
            }
            else
            {
                // Both paths leave register 2 = 5046272 and register 3 = word 0 for the next gated
                // block.
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            }
        }
        {
            var tmp = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 4192);
            if (!tmp)
            {
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36U));
                var isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                // Same gating as above with 5046272+4192. Register 6 is 927662080 | 56554 =
                // 927718634, and again the low half of the first value is zero.
                ctx->SetS32(6, 927662080);
                if (!isEmpty)
                {
                    ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124U));
                    ctx->SetU64(31, 2934388UL);
                    ctx->SetU64(6, ctx->GetU64(6) | 56554UL);
                    sub_0027ADE8(ctx, ram);
                }
            }
        }
        // Outer loop over i = 1 to 5 in register 18, with register 16 = 16*i. Index 0 of the
        // tables is never visited here.
        ctx->SetS32(18, 1);
        ctx->SetS32(16, (int) (ctx->GetU32(18) << 4));
        bool moreSlots;
        do
        {
            ctx->SetS32(7, 5046272);
            // Entry i of the table at base+320: i=1 gives base+336 and i=5 gives base+400, so all
            // entries fall inside the 96-byte range cleared earlier.
            ctx->SetS32(4, ctx->GetS32(16) + 320);
            ctx->SetS32(5, ctx->GetS32(7) + 4208);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2934424UL);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // sub_003D6990 gets the entry address, 5046272+4208 and i.
            sub_003D6990(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(23));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            {
                var tmp = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 320);
                if (!tmp)
                {
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12U));
                    ctx->SetU64(31, 2934452UL);
                    ctx->SetS32(6, ctx->GetS32(23) + 72);
                    // When word 0 is nonzero, sub_0027BA38 gets record word 12, the same entry
                    // address and base+72, the third built record.
                    sub_0027BA38(ctx, ram);
                }
            }
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 2934464UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_002E3DB8(record base, i) returns a count n in register 2. It is kept in register
            // 20 for the inner loop, and register 30 holds i+1 across it.
            sub_002E3DB8(ctx, ram);
            ctx->SetS32(30, ctx->GetS32(18) + 1);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            {
                var tmp = ctx->GetU64(20) == ctx->GetU64(0);
                // Register 4 = 0 is the starting inner index j. It is set before the test, but the
                // inner do-while runs only when n is nonzero.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!tmp)
                {
                    // Each slot spans 256 bytes: register 19 = base+256i, register 21 =
                    // base+256i+416 and register 22 = base+256i+1952. Entry j adds 16j, so i=2,
                    // j=3 gives base+976 and base+2512.
                    ctx->SetS32(3, (int) (ctx->GetU32(18) << 8));
                    ctx->SetS32(2, ctx->GetS32(3) + 1952);
                    ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(23));
                    ctx->SetS32(3, ctx->GetS32(3) + 416);
                    ctx->SetS32(22, ctx->GetS32(23) + ctx->GetS32(2));
                    ctx->SetS32(21, ctx->GetS32(23) + ctx->GetS32(3));
                    // Register 17 = j+1 is passed in register 7 to both sub_003D6990 calls.
                    ctx->SetS32(17, ctx->GetS32(4) + 1);
                    bool moreItems;
                    do
                    {
                        ctx->SetS32(16, (int) (ctx->GetU32(4) << 4));
                        ctx->SetS32(8, 5046272);
                        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(16));
                        ctx->SetS32(5, ctx->GetS32(8) + 4224);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 2934540UL);
                        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                        // Describes entry j of slot i in the table at 416 with 5046272+4224, i and
                        // j+1. It then gates a sub_0027BA38 call on that same entry.
                        sub_003D6990(ctx, ram);
                        ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(19));
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                        {
                            var tmp2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, ctx->GetS32(5) + 416);
                            if (!tmp2)
                            {
                                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                ctx->SetU64(31, 2934568UL);
                                ctx->SetS32(6, ctx->GetS32(23) + 72);
                                sub_0027BA38(ctx, ram);
                            }
                        }
                        ctx->SetS32(2, 5046272);
                        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(16));
                        ctx->SetS32(5, ctx->GetS32(2) + 4240);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 2934592UL);
                        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                        // Same steps for the table starting at 1952, with 5046272+4240.
                        sub_003D6990(ctx, ram);
                        ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(19));
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                        {
                            var tmp3 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, ctx->GetS32(5) + 1952);
                            if (!tmp3)
                            {
                                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                ctx->SetU64(31, 2934620UL);
                                ctx->SetS32(6, ctx->GetS32(23) + 72);
                                sub_0027BA38(ctx, ram);
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Unsigned 64-bit test of j+1 < n, so the body runs n times: n=3 gives
                        // j=0, 1, 2.
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(20)) ? 1UL : 0UL);
                        moreItems = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(4) + 1);
                    } while (moreItems);
                }
            }
            // Advances i from register 30 and stops once i reaches 6.
            ctx->SetU64(18, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(18) < 6UL) ? 1UL : 0UL);
            moreSlots = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, (int) (ctx->GetU32(18) << 4));
        } while (moreSlots);
        // Returns the record base in register 2.
        ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        // Restores the saved registers from the same frame offsets that were used on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        // Releases the 208-byte frame and gives OnReturn the register 31 value reloaded from the
        // frame, which is the value present on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
