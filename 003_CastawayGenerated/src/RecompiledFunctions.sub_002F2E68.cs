/*
 * Initialises an object whose address arrives in register 4 of the emulated MIPS context, working
 * on guest memory through Ps2Memory and on registers through CpuContext. After saving callee-saved
 * registers in a 256-byte frame, it clears the object's fields, builds five 16-byte records from
 * static data, and links nine shared pointers that are filled on first use in a global table. It
 * then sets the word at obj+0 and, while that word stays non-zero, issues a long series of helper
 * calls that each pair a stored link with a static address. Next it fills a table of 27 freshly
 * obtained 24-byte entries at obj+140, drives the sub-object at obj+248 through a fixed call
 * sequence, and returns the object in register 2. Register 19 holds the object throughout, and
 * register 16 holds a global base across calls, as callee-saved MIPS registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 function: 0x002f2e68
    /// </summary>
    public static void sub_002F2E68(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped: no frame is
        // pushed, no register is saved and nothing below runs for this entry.
        if (RuntimeDispatcher.CheckEntry(0x002F2E68, ctx, ram)) return;
        // Opens a 256-byte frame on the guest stack in register 29. Offsets 96 to 255 hold saved
        // registers, and offsets 0 to 87 are scratch space for the record staging, the
        // out-parameter slots at 48 to 64 and the pointer slots at 68 to 84.
        ctx->SetS32(29, (ctx->GetS32(29) + (-256)));
        // Registers are repeatedly loaded with 5046272 and then offset to form static data
        // addresses. Here 5046272 + 25144 = 5071416, kept in register 3 until it is stored at
        // obj+132 after the zeroing run.
        ctx->SetS32(3, 5046272);
        // Registers 16 to 23 and 30 are spilled as full 128-bit vectors and register 31 as 64
        // bits, at offsets 96 to 240. The epilogue reloads them from the same offsets, so any new
        // spill must be added to both lists.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(19));
        ctx->SetS32(3, (ctx->GetS32(3) + 25144));
        // Register 19 receives the object pointer from register 4; adding register 0, which MIPS
        // keeps at zero, is a plain move. It stays the object base for the whole routine and is
        // also the return value.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(17));
        // Register 4 is set to obj+248 here but is only consumed by sub_0027CA40 further down;
        // none of the spills and stores in between touch it.
        ctx->SetS32(4, (ctx->GetS32(19) + 248));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        // Zeroes obj+0 to obj+24 in 4-byte steps, then the words at 40 to 136 in 8-byte steps.
        // obj+28, +32 and +36 are left for the shared links written later, and obj+132 receives
        // the static address in register 3 instead of zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 96, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 112, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 128, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 136, ctx->GetU32(0));
        // Before each call, register 31 is loaded with the guest address the callee should return
        // to, as a MIPS jump-and-link would do. The value must stay paired with its call if calls
        // are moved or added.
        ctx->SetU64(31, 3092220);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 132, ctx->GetU32(3));
        // Sets up the sub-object embedded at obj+248. The same base is later kept in register 21
        // and passed to the sub_0027D850, sub_0027DA00, sub_00276758, sub_0027DB58, sub_0027DCC8
        // and sub_0027D910 calls.
        sub_0027CA40(ctx, ram);
        // Two identical calls to sub_002E8568 take the arguments (object address, static address,
        // 27, 1). The first uses obj+272 with 5046272 + 21632 = 5067904, and the second uses
        // obj+280 with 5067912, so both the targets and the sources sit 8 bytes apart.
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (ctx->GetS32(19) + 272));
        ctx->SetS32(5, (ctx->GetS32(5) + 21632));
        ctx->SetS32(6, 27);
        ctx->SetU64(31, 3092244);
        ctx->SetS32(7, 1);
        sub_002E8568(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (ctx->GetS32(19) + 280));
        ctx->SetS32(5, (ctx->GetS32(5) + 21640));
        ctx->SetS32(6, 27);
        ctx->SetU64(31, 3092268);
        ctx->SetS32(7, 1);
        sub_002E8568(ctx, ram);
        // Register 3 = -2, register 9 = -1 and register 2 = 1 are held while the block from
        // obj+300 to obj+356 is cleared, then written to obj+344, obj+340 and obj+348. obj+308 and
        // obj+320 are not written here and get their values later.
        ctx->SetS32(3, (-2));
        ctx->SetS32(9, (-1));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 300, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 304, ctx->GetU32(0));
        // The arguments for sub_00176ED8 are set between the stores: register 4 = obj+360, 5 = 20,
        // 6 = 620, 7 = 20 and 8 = 428. The interleaved stores use other registers, so the
        // arguments arrive intact.
        ctx->SetS32(4, (ctx->GetS32(19) + 360));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 312, ctx->GetU32(0));
        ctx->SetS32(5, 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 316, ctx->GetU32(0));
        ctx->SetS32(6, 620);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 324, ctx->GetU32(0));
        ctx->SetS32(7, 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 328, ctx->GetU32(0));
        ctx->SetS32(8, 428);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 332, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 336, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 352, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 356, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 344, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 340, ctx->GetU32(9));
        ctx->SetU64(31, 3092356);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 348, ctx->GetU32(2));
        sub_00176ED8(ctx, ram);
        // Register 2 is loaded with 3145728, the base for the addresses kept in register 17, for
        // example 3145728 - 22592 = 3123136. Register 1 is built from an upper half with a lower
        // half ORed in, then moved unchanged into FPU register 0.
        ctx->SetS32(2, 3145728);
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, (ctx->GetU64(1) | 52429));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, (ctx->GetS32(2) + (-22592)));
        ctx->SetS32(6, (ctx->GetS32(3) + 21656));
        // Each LoadDoubleLeft/LoadDoubleRight pair at addr+7 and addr reads 8 possibly unaligned
        // bytes into one register, and the matching store pair writes them elsewhere. Here 8 bytes
        // from 5046272 + 21656 are staged at sp+16 as input for the first sub_00463750 call.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        // Register 16 keeps sp+16 as the second argument for the first, third, fourth and fifth
        // sub_00463750 calls. The second call passes sp+32 instead, because its bytes are staged
        // there.
        ctx->SetS32(16, (ctx->GetS32(29) + 16));
        // obj+432 receives the raw bits held in FPU register 0, and obj+420 is cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 432, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 420, ctx->GetU32(0));
        // All five record blocks follow one pattern. First sp+8 is set to the object. If the
        // object is non-zero, sub_00463750(sp, staged bytes, 8) runs; otherwise only the word at
        // sp+0 is zeroed. Then sp+12 receives register 17, and sp+0..15 is copied into the object
        // as two unaligned 8-byte moves.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(19));
        // The whole 64-bit register 19 is compared with zero, so only a null object pointer takes
        // the else path.
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3092436);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // This store must come before register 17 is recomputed for the next block. Swapping the
        // two steps would put the next block's address into this record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        // Each block moves register 17 on by 120 from the same 3145728 base. The offsets -22592,
        // -22472, -22352, -22232 and -22112 give 3123136, 3123256, 3123376, 3123496 and 3123616.
        ctx->SetS32(17, (ctx->GetS32(2) + (-22472)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        // Copies the assembled 16-byte record at sp+0..15 into obj+40..55. The later blocks land
        // at obj+56, obj+72, obj+88 and obj+104, each 16 bytes further on.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(19) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(19) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(19) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(19) + 48);
        // This block stages its 8 source bytes from 5046272 + 21664 at sp+32 rather than sp+16.
        // Register 5 is set to sp+32 so that the call below reads them from there.
        ctx->SetS32(5, (ctx->GetS32(29) + 32));
        ctx->SetS32(4, (ctx->GetS32(3) + 21664));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(19));
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            // Only register 4 is set here; register 5 still holds sp+32 from above.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3092540);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, (ctx->GetS32(2) + (-22352)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 64);
        // The third block's source is 5046272 + 21672. Register 6 only serves as an address
        // temporary and is overwritten with 8 before the call.
        ctx->SetS32(6, (ctx->GetS32(3) + 21672));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(19));
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3092644);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, (ctx->GetS32(2) + (-22232)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(19) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(19) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(19) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(19) + 80);
        // The fourth block's source is 5046272 + 21680, staged back at sp+16, where register 16
        // still points.
        ctx->SetS32(2, (ctx->GetS32(3) + 21680));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(19));
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3092748);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, (ctx->GetS32(2) + (-22112)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 96);
        // The fifth block takes its 8 bytes from 5046272 + 18344, outside the 21656 to 21680 run
        // used by the earlier blocks.
        ctx->SetS32(5, (ctx->GetS32(3) + 18344));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(19));
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3092852);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        // Register 16 switches from the staging pointer to 4784128, the base of a table of shared
        // pointer slots. obj+124 receives 5046272 + 21688 = 5067960, which several later calls
        // read back as their fourth argument.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (ctx->GetS32(2) + 21688));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(19) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(19) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 124, ctx->GetU32(2));
        // Slot 4784128+10544 is filled on first use. If it reads zero, sub_003C03B0 is called with
        // 16, its result is passed to sub_0027B220, and that return value is stored in the slot.
        // Otherwise the stored value is reused. Either way, register 3 ends up holding the slot's
        // current contents.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Both branches set register 16 to the same base, so the slot reads that follow do not
            // depend on which path ran.
            ctx->SetS32(16, 4784128);
        }
        else
        {
            ctx->SetU64(31, 3092936);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3092944);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));
            ctx->SetS32(16, 4784128);
        }
        // The remaining slots repeat the fill-on-first-use pattern, each block loading the next
        // slot while storing the previous value. Slot 10544 goes to obj+4, 10548 to +8, 10552 to
        // +12, 12096 to +16, 10560 to +20, 12100 to +24, 10520 to +28, 10524 to +32, and 10540 to
        // +36.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3092976);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3092984);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3093016);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3093024);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3093056);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3093064);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3093096);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3093104);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3093136);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3093144);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24, ctx->GetU32(3));
        // This slot and the next two pass different values to sub_003C03B0: 20 here, 32 for slot
        // 10524 and 140 for slot 10540, against 16 for the first six slots.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3093176);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3093184);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3093216);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3093224);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3093256);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3093264);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // obj+0 is set to 1 only after all nine links are in place. Every guarded call below
        // re-reads this word from memory, so a callee that clears it suppresses the guarded calls
        // after it.
        ctx->SetS32(2, 1);
        ctx->SetS32(5, 8);
        ctx->SetS32(4, (ctx->GetS32(19) + 360));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 36, ctx->GetU32(3));
        // Register 16 becomes 5308416 + 19760 = 5328176, a global block. It is written at +512,
        // +516 and +1224 and later read at +364, +496 and +904, and it is relied on to hold its
        // value across the calls that follow.
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        ctx->SetU64(31, 3093304);
        ctx->SetS32(16, (ctx->GetS32(16) + 19760));
        sub_00176F48(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(31, 3093316);
        ctx->SetS32(4, (ctx->GetS32(4) + 21704));
        // sub_0027BD20 is called with the static address 5046272 + 21704. Its result is kept at
        // obj+292 and also passed as the second argument to sub_00343C28, whose first argument is
        // 5308416 + 6360 = 5314776.
        sub_0027BD20(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (ctx->GetS32(4) + 6360));
        ctx->SetU64(31, 3093336);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 292, ctx->GetU32(2));
        sub_00343C28(ctx, ram);
        // After the call, the block at 5328176 receives 2 at +512 and the obj+292 value at +516.
        // Then obj+292 minus one is written to obj+296, obj+292 and obj+288. For example, a result
        // of 3 leaves 3 at +516 and 2 in all three object words.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
        ctx->SetS32(2, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512, ctx->GetU32(2));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 516, ctx->GetU32(3));
        ctx->SetS32(4, (ctx->GetS32(4) + 21720));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
        ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 296, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 292, ctx->GetU32(2));
        ctx->SetU64(31, 3093384);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 288, ctx->GetU32(2));
        // A second sub_0027BD20 lookup, with 5046272 + 21720, goes to obj+308. Only its low 16
        // bits, sign-extended, are copied to 5328176+1224, so a value of 98304 arrives there as
        // -32768.
        sub_0027BD20(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 308, ctx->GetU32(2));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 308));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 1224, (ushort)(ctx->GetU32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // The first optional call runs only when obj+0 is non-zero and at least one of the words
        // at obj+96 or obj+88, both in the fourth record, is non-zero. Register 4 acts as the
        // flag: it starts at 0 and either test sets it to 1.
        bool inactive = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, (ctx->GetS32(19) + 88));
        if (!inactive)
        {
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            // obj+96 is tested first, and obj+88 is read only when obj+96 is zero.
            bool hasFirst = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!hasFirst)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88));
            }
            if (hasFirst || !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            ctx->SetS32(2, 5046272);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                // sub_002806D8 receives the obj+16 link, the value 75, obj+88 in register 6 and
                // the obj+124 address in register 7.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                ctx->SetS32(5, 75);
                ctx->SetU64(31, 3093464);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                sub_002806D8(ctx, ram);
            }
        }
        // The calls that follow share one shape: re-read obj+0, and if it is non-zero, call a
        // helper with a link from the object, 5046272 plus an offset, and a pointer to one of the
        // 16-byte records. Register 2 is reloaded with 5046272 after each call, because the call
        // returns through register 2 and the next address needs the base.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21736));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetU64(31, 3093492);
            ctx->SetS32(6, (ctx->GetS32(19) + 40));
            // sub_0027B380 uses the obj+4 link and the record at obj+40.
            sub_0027B380(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21752));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093520);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            // Ten sub_0027B660 calls share the obj+8 link and the record at obj+56. They differ
            // only in the static offset: 21752, 21768, 21784, 21800, 21816, 21832, 21856, 21896,
            // 21936 and 21968.
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21768));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093548);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21784));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093576);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21800));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093604);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21816));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093632);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21832));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093660);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21856));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093688);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21896));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093716);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21936));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093744);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 21968));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(31, 3093772);
            ctx->SetS32(6, (ctx->GetS32(19) + 56));
            sub_0027B660(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 22000));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
            ctx->SetU64(31, 3093800);
            ctx->SetS32(6, (ctx->GetS32(19) + 72));
            // Two sub_0027BA38 calls use the obj+12 link with the record at obj+72, at offsets
            // 22000 and 22016.
            sub_0027BA38(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 22016));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
            ctx->SetU64(31, 3093828);
            ctx->SetS32(6, (ctx->GetS32(19) + 72));
            sub_0027BA38(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 22032));
        // From here on, the calls also need the obj+28 link to be non-zero. sub_0027A1D0 then
        // receives that link, the static address, a 32-bit constant built from an upper half ORed
        // with a lower half, the obj+124 address, and zero in register 8.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            ctx->SetS32(2, 5046272);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, (-285868032));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                ctx->SetU64(6, (ctx->GetU64(6) | 35340));
                ctx->SetU64(31, 3093876);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 22048));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            ctx->SetS32(2, 5046272);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, (-285868032));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                ctx->SetU64(6, (ctx->GetU64(6) | 35340));
                ctx->SetU64(31, 3093924);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 22064));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            // The constant's upper half is loaded before the inner check and is simply discarded
            // when the link is zero.
            ctx->SetS32(6, 359596032);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                ctx->SetU64(6, (ctx->GetU64(6) | 18900));
                ctx->SetU64(31, 3093968);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
        }
        // Adding 4294944428 wraps in 32-bit unsigned arithmetic to 5308416 - 22868 = 5285548. The
        // word there becomes the first argument to sub_00251578, with the obj+308 value as the
        // second.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 308));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));
        ctx->SetU64(31, 3093988);
        // sp+52 is cleared before the calls, so it reads zero unless sub_0019E6C0 stores something
        // there; sp+52 is that call's second argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
        sub_00251578(ctx, ram);
        // Register 2 here holds the value sub_00251578 returned, not the 5308416 base. The word at
        // offset 12 from it is the first argument to sub_0019E6C0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->SetU64(31, 3094000);
        ctx->SetS32(5, (ctx->GetS32(29) + 52));
        sub_0019E6C0(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // The word at sp+52 becomes the third argument to sub_0027A268, under the same obj+0 and
        // obj+28 checks used by the sub_0027A1D0 calls.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        ctx->SetS32(5, (ctx->GetS32(2) + 22080));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                ctx->SetU64(31, 3094044);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A268(ctx, ram);
            }
        }
        // If sp+52 is still non-zero, it is handed to sub_004525B8 and the slot is cleared, so the
        // slot holds zero on every path past this point.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        ctx->SetS32(2, 5046272);
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 3094064);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 22096));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            ctx->SetS32(2, 5046272);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                // Three more guarded sub_0027A1D0 calls follow, each with its own constant. The
                // last one reuses the 359596032 | 18900 constant of the call at offset 22064.
                ctx->SetS32(6, (-272629760));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                ctx->SetU64(6, (ctx->GetU64(6) | 33590));
                ctx->SetU64(31, 3094116);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 22128));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            ctx->SetS32(6, 1992884224);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                ctx->SetU64(6, (ctx->GetU64(6) | 53900));
                ctx->SetU64(31, 3094160);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, (ctx->GetS32(2) + 22160));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
            ctx->SetS32(6, 359596032);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                ctx->SetU64(6, (ctx->GetU64(6) | 18900));
                ctx->SetU64(31, 3094204);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
        }
        // With register 16 back at 5328176, the word at +364 is re-read before every call, because
        // register 4 is an argument register and does not survive calls. sub_00344D18 takes that
        // word with the obj+124 address, and its result is saved at obj+136.
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
        ctx->SetS32(16, (ctx->GetS32(4) + 19760));
        ctx->SetU64(31, 3094224);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364));
        sub_00344D18(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 136, ctx->GetU32(2));
        // sub_00344DD8 is called four times with the same +364 word and the obj+136 value, varying
        // only the third argument: 5, 6, 13 and 14. The first call passes register 2 directly,
        // since it still holds sub_00344D18's result.
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(6, 5);
        ctx->SetU64(31, 3094244);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364));
        sub_00344DD8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364));
        ctx->SetS32(6, 6);
        ctx->SetU64(31, 3094260);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
        sub_00344DD8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364));
        ctx->SetS32(6, 13);
        ctx->SetU64(31, 3094276);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
        sub_00344DD8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
        ctx->SetS32(6, 14);
        ctx->SetU64(31, 3094292);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364));
        sub_00344DD8(ctx, ram);
        ctx->SetU64(31, 3094300);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // sub_002FAAB8 receives the object. sub_0024FBC0 is called with no argument set, and its
        // result is kept in register 20 for the whole entry loop.
        sub_002FAAB8(ctx, ram);
        ctx->SetU64(31, 3094308);
        sub_0024FBC0(ctx, ram);
        ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
        // When the word at 5328176+904 is non-zero, sub_0024FDF8 is first run on the register 20
        // value. Register 5 is recomputed afterwards, because argument registers do not survive
        // calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 904));
        ctx->SetS32(5, (ctx->GetS32(19) + 140));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 3094332);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_0024FDF8(ctx, ram);
            ctx->SetS32(5, (ctx->GetS32(19) + 140));
        }
        // Frame slots 68 to 84 hold the loop's pointers so they can be reloaded after each call.
        // sp+68 holds the table at obj+140, and sp+72 to sp+84 hold the addresses sp+48, sp+56,
        // sp+60 and sp+64.
        ctx->SetS32(6, (ctx->GetS32(29) + 48));
        ctx->SetS32(7, (ctx->GetS32(29) + 56));
        ctx->SetS32(8, (ctx->GetS32(29) + 60));
        ctx->SetS32(2, (ctx->GetS32(29) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(6));
        // Register 22 is the entry index, starting at 0. Register 21 keeps obj+248 for use after
        // the loop, and register 30 holds the constant 1 that is written into entries.
        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(7));
        ctx->SetS32(21, (ctx->GetS32(19) + 248));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(8));
        ctx->SetS32(30, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        do
        {
            // The slot address is the table base plus index*4. With 27 entries of 4 bytes, the
            // table covers obj+140 to obj+247 and ends exactly where the obj+248 sub-object
            // begins. For example, index 5 gives obj+160.
            ctx->SetS32(17, ((int)(ctx->GetU32(22)) << 2));
            ctx->SetS32(4, 24);
            ctx->SetS32(16, (ctx->GetS32(22) + 1));
            ctx->SetS32(17, (ctx->GetS32(3) + ctx->GetS32(17)));
            ctx->SetU64(31, 3094416);
            // Register 23 keeps index+1, which becomes the next index at the end of the iteration
            // on both branches.
            ctx->SetU64(23, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_003C03B0 is called with 24. The returned address goes into register 18 and into
            // the table slot, and its six words (24 bytes) are zeroed before they are filled.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the low half of
            // index+1. Since index+1 runs from 1 to 27, this leaves the value unchanged.
            ctx->SetS32(16, ((int)(ctx->GetU32(16)) << 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));
            ctx->SetS32(16, (ctx->GetS32(16) >> 16));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(0));
            ctx->SetU64(31, 3094468);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(0));
            // sub_0024FC48 is called with the register 20 value and index+1, and its result fills
            // word 0 of the entry.
            sub_0024FC48(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            ctx->SetU64(31, 3094480);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_0024FCB8(ctx, ram);
            // When index+1 differs from sub_0024FCB8's result, the word at offset 16 becomes 1
            // only if sub_0024FC80 returns non-zero, and otherwise stays 0. When they match, it
            // becomes 2. For example, if sub_0024FCB8 returns 4, the entry at index 3 gets 2.
            if (!(ctx->GetU64(16) == ctx->GetU64(2)))
            {
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 3094508);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0024FC80(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(30));
                }
            }
            else
            {
                ctx->SetS32(2, 2);
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(2));
            }
            // The unsigned byte at obj+296, plus one, is sign-extended from 8 bits by the shift
            // pair, so 2 gives 3 and 255 wraps to 0. Register 7 likewise holds the low byte of
            // index+1, sign-extended.
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 296));
            ctx->SetS32(7, ((int)(ctx->GetU32(16)) << 24));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 308));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(6, (ctx->GetS32(6) + 1));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
            ctx->SetS32(6, ((int)(ctx->GetU32(6)) << 24));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
            ctx->SetS32(7, (ctx->GetS32(7) >> 24));
            // The out-parameter slots are cleared before the call: the halfword at sp+48 and the
            // word at sp+56, whose addresses go in registers 8 and 9. Register 10 is set to zero.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 48, (ushort)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
            ctx->SetS32(6, (ctx->GetS32(6) >> 24));
            ctx->SetU64(31, 3094572);
            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
            // sub_0024FD60's result has bit 0 flipped, so 0 becomes 1 and 1 becomes 0. It becomes
            // word 4 of the entry only when the word at 5328176+904 is zero; otherwise word 4 is
            // 0.
            sub_0024FD60(ctx, ram);
            ctx->SetS32(5, 5308416);
            ctx->SetU64(2, (ctx->GetU64(2) ^ 1));
            ctx->SetS32(4, (ctx->GetS32(5) + 19760));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 904));
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
            }
            // The entry whose index equals the full word at obj+296 is overridden: word 4 is
            // cleared and words 0 and 12 are set to 1. Because obj+296 was set to sub_0027BD20's
            // result minus one, a result of 3 marks entry 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 296));
            if (!(ctx->GetU64(22) == ctx->GetU64(2)))
            {
                ctx->SetU64(22, (ctx->GetU64(23) + ctx->GetU64(0)));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(30));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(30));
                ctx->SetU64(22, (ctx->GetU64(23) + ctx->GetU64(0)));
            }
            // A signed compare of the new index with 27 ends the loop, so the body runs for
            // indices 0 to 26, exactly 27 entries. Register 3 reloads the table base for the next
            // pass.
            ctx->SetU64(2, (((ctx->GetS64(22) < 27) ? 1u : 0u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 4 still holds 5328176 from the last iteration, so this reads +496 from that
        // block and passes it, with 79, to sub_00277070.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 496));
        ctx->SetU64(31, 3094648);
        ctx->SetS32(5, 79);
        sub_00277070(ctx, ram);
        ctx->SetU64(31, 3094656);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // sub_002F4AF0 and then sub_002F4C60 each receive the object alone.
        sub_002F4AF0(ctx, ram);
        ctx->SetU64(31, 3094664);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_002F4C60(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
        ctx->SetU64(31, 3094676);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // sub_002FAEA0 is called with the object and the obj+292 word. Its result is stored at
        // both obj+324 and obj+320, and obj+320 later indexes an 8-byte table.
        sub_002FAEA0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 324, ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 3094692);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 320, ctx->GetU32(2));
        // The sub-object at obj+248, in register 21, goes through a fixed sequence: sub_0027D850,
        // then sub_0027DA00 with 5046272 + 22184, then sub_00276758 with 1, then sub_0027DA00 with
        // 5046272 + 22064.
        sub_0027D850(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 3094708);
        ctx->SetS32(5, (ctx->GetS32(5) + 22184));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 3094720);
        ctx->SetS32(5, 1);
        sub_00276758(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 3094736);
        ctx->SetS32(5, (ctx->GetS32(6) + 22064));
        sub_0027DA00(ctx, ram);
        // sp+60 and sp+64 are zeroed, and their addresses, reloaded from sp+80 and sp+84, are
        // passed to sub_002FAEC8 along with the object and the obj+292 word. The values left in
        // those slots, each minus 16, go to sub_0027DB58 and sub_0027DCC8; for example, 100 and 40
        // become 84 and 24.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 292));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(0));
        ctx->SetU64(31, 3094764);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));
        sub_002FAEC8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 3094780);
        ctx->SetS32(5, (ctx->GetS32(5) + (-16)));
        sub_0027DB58(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 3094796);
        ctx->SetS32(5, (ctx->GetS32(5) + (-16)));
        sub_0027DCC8(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 3094812);
        ctx->SetS32(5, (ctx->GetS32(5) + 22192));
        sub_0027DA00(ctx, ram);
        // Indexes a table of 8-byte entries at 4849664 - 23328 = 4826336 by obj+320, sending entry
        // word 0 to obj+300 and word 1 to obj+304. For example, obj+320 = 2 selects 4826352, so
        // obj+300 gets the word there and obj+304 the word at 4826356.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 320));
        ctx->SetS32(3, 4849664);
        ctx->SetS32(3, (ctx->GetS32(3) + (-23328)));
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetS32(2, ((int)(ctx->GetU32(2)) << 3));
        ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 300, ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetU64(31, 3094860);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 304, ctx->GetU32(2));
        // Register 5 still holds the entry's word 0, so sub_0027DB58 and then sub_0027DCC8 receive
        // the two table words. The earlier pair of calls received the sub_002FAEC8 results minus
        // 16 instead.
        sub_0027DB58(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 304));
        ctx->SetU64(31, 3094872);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 3094880);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        // sub_0027D910 completes the obj+248 sequence before sub_002F4E88 runs on the object.
        sub_0027D910(ctx, ram);
        ctx->SetU64(31, 3094888);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_002F4E88(ctx, ram);
        // The object pointer is returned in register 2. The saved registers are reloaded from the
        // prologue offsets, the 256-byte frame is released, and control passes to
        // RuntimeDispatcher.OnReturn with the restored return address.
        ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(29, (ctx->GetS32(29) + 256));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
