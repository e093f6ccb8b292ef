/*
 * Fills in a large record whose base address arrives in register 4, working on the register file
 * in CpuContext and the memory in ram, and hands the same base back in register 2. It first zeroes
 * and sets fields at fixed offsets from that base and calls helpers on embedded sub-records. It
 * then fills five 16-byte entries from small records built on the stack, and stores pointers held
 * in global words near 4784128, creating any that are still zero. Later stages use those pointers
 * and the word at offset 0 to decide which further calls run, set up an optional object kept at
 * offset 952, and end with three sub_0034A810 and sub_0027BDE0 pairs. Registers 16 to 23, 30 and
 * 31 are saved in a 240-byte stack frame on entry and reloaded before control leaves through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_00281268 @ 0x00281268
    public static void sub_00281268(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the method returns before
        // reserving a frame or touching any register, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x00281268, ctx, ram)) return;
        // Register 29 is the stack pointer, so this reserves 240 bytes; the matching +240 just
        // before OnReturn releases it, and every sp-relative offset below (16 to 224) lies inside
        // this frame.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 4980736);
        // Registers 16 to 23 and 30 are saved as full 128-bit values and register 31 as 64 bits,
        // because the body uses them as working registers that must survive the many calls; the
        // reads near the end restore them from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        ctx->SetS32(3, 4915200);
        // Register 0 always reads as zero, so adding it is a plain copy: register 22 keeps the
        // incoming base address for the whole method, because register 4 is reused as the first
        // argument of each call.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(3) + -3272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        ctx->SetS32(6, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        ctx->SetS32(6, ctx->GetS32(6) + 32552);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        ctx->SetS32(7, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        ctx->SetS32(7, ctx->GetS32(7) + 32656);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        // Addresses of embedded parts are set up early in registers that survive calls: r4 =
        // base+144 for sub_00124CE0, r16 = base+264, and r18 to r21 = base+308, +316, +320 and
        // +324 for the helper calls that follow.
        ctx->SetS32(4, ctx->GetS32(22) + 144);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(22) + 264);
        // Offsets 132 and 140 get 4978544 (4980736-2192) and 4911928 (4915200-3272) here, but
        // lines further on store other values into the same two words, so those later values are
        // what remains.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 132, ctx->GetU32(2));
        ctx->SetS32(18, ctx->GetS32(22) + 308);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 140, ctx->GetU32(3));
        ctx->SetS32(19, ctx->GetS32(22) + 316);
        // The words at base+0 and base+4 are cleared here; base+0 is set to 1 later and then
        // decides whether the later blocks of calls run.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
        ctx->SetS32(20, ctx->GetS32(22) + 320);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(0));
        ctx->SetS32(21, ctx->GetS32(22) + 324);
        // The incoming register 5 is parked at sp+64 because register 5 is overwritten many times;
        // it is reloaded as the second argument to sub_00282138 near the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(5));
        // Registers 23 and 30 both hold 4784128, the base for the global words at +10544 and
        // +10548 that are checked later; being saved registers, they keep this value across the
        // calls in between.
        ctx->SetS32(23, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(0));
        ctx->SetS32(30, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 96, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 112, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 128, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 136, ctx->GetU32(0));
        // The final contents of +140 and +132 are 5013288 (4980736+32552, built in register 6) and
        // 5013392 (4980736+32656, built in register 7).
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 140, ctx->GetU32(6));
        // Each call is preceded by loading register 31 with a fixed value, which the callee sees
        // as its return address; the method's own register 31 was saved at sp+80 and is restored
        // before it leaves.
        ctx->SetU64(31, 2626368ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 132, ctx->GetU32(7));
        // Called with r4 = base+144, set at the start; the fields written after it do not depend
        // on its result.
        sub_00124CE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 196, ctx->GetU32(0));
        // r3 = base+232, so the two writes through r3 further down clear base+240 and base+236.
        ctx->SetS32(3, ctx->GetS32(22) + 232);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 200, ctx->GetU32(0));
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 204, ctx->GetU32(0));
        // r2 becomes 5039760 (5046272-6512), stored below at r16+144, which is base+408.
        ctx->SetS32(2, ctx->GetS32(2) + -6512);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 208, ctx->GetU32(0));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 212, ctx->GetU32(0));
        ctx->SetS32(5, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 232, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 248, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 252, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 256, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 260, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 264, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        // r6 was set to 1 and r5 to -1 above, so the sub-record at base+264 gets 1 at +20 and -1
        // at +24, written after the zeroing.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(6));
        ctx->SetU64(31, 2626492ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(5));
        // sub_00261588 runs five times, each with r4 set to one part: base+308, +312, +316, +320
        // and +324, in that order.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2626500ul);
        // base+312 is not held in a saved register, so its address is computed directly rather
        // than copied like the others.
        ctx->SetS32(4, ctx->GetS32(22) + 312);
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2626508ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2626516ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2626524ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // These stores clear the sub-record at base+264 from +64 to +91, using two 16-bit stores
        // at +88 and +90 for the last four bytes.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90, (ushort)ctx->GetU32(0));
        ctx->SetS32(17, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        ctx->SetS32(17, ctx->GetS32(17) + 22904);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, (ushort)ctx->GetU32(0));
        // The words at base+356, +364, +372, +380, +388 and +396 are cleared before the
        // sub_00261738 calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 364, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 356, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 380, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 372, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 396, ctx->GetU32(0));
        ctx->SetU64(31, 2626600ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 388, ctx->GetU32(0));
        // sub_00261738 is called four times with r4 = base+308, +316, +320 and +324; for the
        // first, r4 and r5 were loaded earlier from r18 and r17.
        sub_00261738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2626612ul);
        // r5 is reloaded from r17 (5003640, which is 4980736+22904) before each call because
        // argument registers are not preserved by callees, while r17 is.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2626624ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2626636ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 412, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(22) + 416);
        ctx->SetS32(5, ctx->GetS32(22) + 424);
        ctx->SetU64(31, 2626656ul);
        ctx->SetS32(6, 256);
        // sub_002631B0 gets r4 = base+416, r5 = base+424 and r6 = 256.
        sub_002631B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 936, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(22) + 956);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 940, ctx->GetU32(0));
        // Three 16-byte stack areas are named here: r16 = sp+16 holds the record being built,
        // while r17 = sp+32 and r19 = sp+48 hold the 8-byte inputs copied in below.
        ctx->SetS32(17, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 944, ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 948, ctx->GetU32(0));
        ctx->SetS32(19, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 952, ctx->GetU32(0));
        ctx->SetS32(3, -1);
        ctx->SetS32(2, 3);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        while (ctx->GetU64(2) != ctx->GetU64(3))
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        // The loop starts at base+1068 (r4 = base+956 plus 112) and runs four times as r3 counts
        // 3, 2, 1, 0 down to -1, each pass clearing the words at +12 and +28 and then stepping 32
        // bytes: base+1080, +1096, +1112, +1128, +1144, +1160, +1176 and +1192.
        ctx->SetS32(2, ctx->GetS32(4) + 112);
        ctx->SetS32(3, 3);
        ctx->SetS32(5, -1);
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 32);
        } while (ctx->GetU64(3) != ctx->GetU64(5));
        ctx->SetS32(2, 2686976);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 244, ctx->GetU32(0));
        // r18 = 2697672 (2686976+10696) becomes the fourth word of the first stack record; being a
        // saved register, it survives the sub_00463750 call.
        ctx->SetS32(18, ctx->GetS32(2) + 10696);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 240, ctx->GetU32(0));
        ctx->SetS32(2, 4980736);
        ctx->SetS32(6, ctx->GetS32(2) + 22936);
        // The left/right load pair and store pair copy 8 bytes from 5003672 (4980736+22936) to
        // sp+32 without needing either address to be 8-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 1220, ctx->GetU32(0));
        // The record at sp+16 is 16 bytes: +16..+23 are filled by sub_00463750 (or have only their
        // first word zeroed), +24 holds the base address, and +28 holds the r18 value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(22));
        // With a nonzero base, sub_00463750 gets r4 = sp+16, r5 = the 8 bytes at sp+32 and r6 = 8;
        // with a zero base, only the word at sp+16 is cleared.
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2626836ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        }
        // The record built here is not stored right away: the next block copies it into
        // base+40..55 before it builds the following record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(18));

        ctx->SetS32(2, 2686976);
        ctx->SetS32(18, ctx->GetS32(2) + 10816);
        // Registers 7 and 9 pick up the 16-byte record left at sp+16..31 and store it at
        // base+40..55, so each block saves the record of the block before it.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 24);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(22) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(22) + 48);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(6, ctx->GetS32(2) + 22944);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        // This block copies its 8-byte input (from 5003680) to sp+48 and passes r19 rather than
        // r17, but the record layout is the same; its r18 value is 2697792.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2626940ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(18));

        ctx->SetS32(2, 2686976);
        ctx->SetS32(18, ctx->GetS32(2) + 10936);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 24);
        // The third record (r18 = 2697912, input from 5003688) is built after the second record is
        // copied to base+56..71.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(22) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(22) + 64);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(6, ctx->GetS32(2) + 22952);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2627044ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(18));

        ctx->SetS32(2, 2686976);
        ctx->SetS32(18, ctx->GetS32(2) + 11056);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 24);
        // The next copy goes to base+72..87; the record built afterwards has r18 = 2698032 and
        // input from 5003696.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(22) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(22) + 80);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(6, ctx->GetS32(2) + 22960);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2627148ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(18));

        ctx->SetS32(2, 2686976);
        ctx->SetS32(18, ctx->GetS32(2) + 11176);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 24);
        // The fourth record goes to base+88..103, so base+96 holds the base address itself; the
        // fifth record has r18 = 2698152 and input from 5003704.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(22) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(22) + 96);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(6, ctx->GetS32(2) + 22968);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2627252ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(18));

        // No new record is built: the fifth record is copied to base+104..119, and r2 = 5003712
        // (4980736+22976) is kept for base+124.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + 22976);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 24);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(22) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(22) + 112);
        // base+124 is later passed as the fourth argument (r7) to sub_002806D8 and to each
        // sub_0027ADE8 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 124, ctx->GetU32(2));

        // The global word at 4784128+10544 is read into both r3 (for the test) and r2 (for the
        // store), so when it is already nonzero r2 already holds the value to copy into base+4.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10544)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10544)));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627332ul);
            ctx->SetS32(4, 16);
            // When the slot is zero, sub_003C03B0 is called with r4 = 16, its r2 result is passed
            // as r4 to sub_0027B220, and that call's r2 result is written to the slot, so later
            // runs reuse it instead of calling again.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627340ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 10544, ctx->GetU32(2));
            // The slot is read again after being filled, so base+4 gets what is stored there
            // whichever branch ran.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10544)));
        }
        // The same pattern repeats for each later slot: read it, and when it is zero call
        // sub_003C03B0 with a small r4 value, pass the result to a second routine and store that
        // result; slot +10548 goes to base+8 and uses sub_0027B500.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10548)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627368ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627376ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 10548, ctx->GetU32(2));
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10548)));
        ctx->SetS32(4, 4784128);
        // r4 is loaded with 4784128 again here because only r23 and r30 kept that base; slot
        // +10552 goes to base+12 through sub_0027B8D8.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10552)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627408ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627416ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10552, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10552)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12096)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(2));
        // Slot +12096 goes to base+16 through sub_00280568, and slot +10560 (tested next) goes to
        // base+20 through sub_0027C2A8.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627456ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627464ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            ctx->SetS32(9, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12096, ctx->GetU32(2));
        }
        ctx->SetS32(10, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12096)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10560)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627504ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627512ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10560, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10560)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12100)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(2));
        // Slot +12100 goes to base+24 through sub_00280950, with the same r4 = 16 for
        // sub_003C03B0.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627552ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627560ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            ctx->SetS32(9, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12100, ctx->GetU32(2));
        }
        ctx->SetS32(10, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12100)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10520)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(2));
        // Slot +10520 goes to base+28 through sub_0027A020; here sub_003C03B0 gets r4 = 20 instead
        // of 16.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627600ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627608ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10520, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10520)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10524)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 28, ctx->GetU32(2));
        // Slot +10524 goes to base+32 through sub_00272B68, with r4 = 32 for sub_003C03B0.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627648ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627656ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            ctx->SetS32(9, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 10524, ctx->GetU32(2));
        }
        ctx->SetS32(10, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 10524)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10540)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32, ctx->GetU32(2));
        // Slot +10540 goes to base+36 through sub_00273678, with r4 = 140; base+36 later decides
        // whether the sub_0027ADE8 calls run.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2627696ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2627704ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10540, ctx->GetU32(2));
        }
        ctx->SetS32(7, 4784128);
        ctx->SetS32(6, 4784128);
        // The count for the next two calls comes from the global word at 4784128+10180.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10180)));
        ctx->SetS32(3, 1);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10540)));
        // base+0 is set to 1 here; it was cleared at the start, and all later blocks that read
        // base+0 see 1 unless a call in between changes that word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(3));
        // Shifting left by 2 multiplies by 4: a count of 10 becomes 40, passed as r4 to
        // sub_003C0418.
        ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << 2));
        ctx->SetU64(31, 2627748ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 36, ctx->GetU32(2));
        sub_003C0418(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 2627768ul);
        // The r2 result of sub_003C0418 is stored at base+196 and passed as r4 to sub_0047C480
        // with r5 = 0 and r6 = 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 196, ctx->GetU32(2));
        sub_0047C480(ctx, ram);
        ctx->SetS32(9, 4784128);
        // The count is read from memory again because r4 was overwritten by the first call; the
        // second result goes to base+200 in the same way.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 10180)));
        ctx->SetU64(31, 2627784ul);
        ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << 2));
        sub_003C0418(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 200, ctx->GetU32(2));
        ctx->SetU64(31, 2627804ul);
        ctx->SetS32(6, 4);
        sub_0047C480(ctx, ram);

        // This block runs only when base+0 is nonzero; r3 and r6 both become base+88, where the
        // fourth stack record was copied.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        var isActive = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(22) + 88);
        if (isActive)
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // The test word is base+96; when it is zero, base+88 is read instead, and r4 ends up 1
            // only when the chosen word is nonzero.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)));
            var hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!hasEntry)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 88)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
                ctx->SetS32(4, 1);
            ctx->SetS32(2, 4980736);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // sub_002806D8 gets r4 = the pointer at base+16, r5 = 75, r6 = base+88 and r7 =
                // the value at base+124.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16)));
                ctx->SetS32(5, 75);
                ctx->SetU64(31, 2627872ul);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124)));
                sub_002806D8(ctx, ram);
            }
        }
        ctx->SetS32(2, 4980736);

        // Each block re-reads base+0 because the previous call may have changed it; sub_0027B380
        // runs four times with r4 = the pointer at base+4, r6 = base+40, and r5 = 5003728,
        // 5003744, 5003760 and 5003776 (16 apart).
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 22992);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4)));
            ctx->SetU64(31, 2627900ul);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23008);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4)));
            ctx->SetU64(31, 2627928ul);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23024);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4)));
            ctx->SetU64(31, 2627956ul);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23040);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4)));
            ctx->SetU64(31, 2627984ul);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        // sub_0027B660 runs eight times with r4 = the pointer at base+8, r6 = base+56, and r5
        // taken from 4980736 plus 23056, 23080, 23096, 23112, 23128, 23144, 23168, 23184 and
        // 23200, one offset per block.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23056);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628012ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23080);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628040ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23096);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628068ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23112);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628096ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23128);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628124ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23144);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628152ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23168);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628180ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23184);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628208ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23200);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8)));
            ctx->SetU64(31, 2628236ul);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23224);
        // A single sub_0027BA38 call uses r4 = the pointer at base+12, r5 = 5003960
        // (4980736+23224) and r6 = base+72.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12)));
            ctx->SetU64(31, 2628264ul);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }

        // Each of the five sub_0027ADE8 blocks needs both base+0 and the pointer at base+36 to be
        // nonzero; r5 steps through 4980736 plus 23240, 23256, 23280, 23296 and 23312.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        ctx->SetS32(5, ctx->GetS32(2) + 23240);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)));
            ctx->SetS32(2, 4980736);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, 716111872);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124)));
                ctx->SetU64(31, 2628308ul);
                // r6 is built in two steps, the upper bits first and then the low 16 bits ORed in:
                // 716111872 | 62296 gives 716174168, passed with r7 = the value at base+124.
                ctx->SetU64(6, ctx->GetU64(6) | 62296ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));

        ctx->SetS32(5, ctx->GetS32(2) + 23256);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)));
            ctx->SetS32(2, 4980736);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, 1807482880);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124)));
                ctx->SetU64(31, 2628352ul);
                ctx->SetU64(6, ctx->GetU64(6) | 19147ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));

        ctx->SetS32(5, ctx->GetS32(2) + 23280);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)));
            ctx->SetS32(2, 4980736);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // For a negative upper part the 64-bit register holds the sign-extended value; the
                // OR changes only the low 16 bits, giving -756416512 | 23781 = -756392731.
                ctx->SetS32(6, -756416512);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124)));
                ctx->SetU64(31, 2628396ul);
                ctx->SetU64(6, ctx->GetU64(6) | 23781ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));

        ctx->SetS32(5, ctx->GetS32(2) + 23296);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)));
            ctx->SetS32(2, 4980736);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, 1848049664);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124)));
                ctx->SetU64(31, 2628440ul);
                ctx->SetU64(6, ctx->GetU64(6) | 30903ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));

        ctx->SetS32(5, ctx->GetS32(2) + 23312);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)));
            // In this last block r2 is set to 4, not 4980736, and the assignment after the block
            // repeats it so r2 is 4 on every path.
            ctx->SetS32(2, 4);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, -440074240);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124)));
                ctx->SetU64(31, 2628484ul);
                ctx->SetU64(6, ctx->GetU64(6) | 11290ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 4);

        // Offsets 216, 224 and 228 are cleared and base+220 gets the value 4 held in r2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 216, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 224, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 228, ctx->GetU32(0));
        ctx->SetU64(31, 2628508ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 220, ctx->GetU32(2));
        // The r2 result of sub_003BD250 becomes r4 for sub_003BFC60, with r5 = 128, r6 = 16 and r7
        // = r8 = 0.
        sub_003BD250(ctx, ram);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 128);
        ctx->SetS32(6, 16);
        ctx->SetU64(31, 2628532ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 2628540ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The result of sub_003BFC60 is passed to sub_0034E718, and that result is stored at
        // base+952; a zero result skips the setup block.
        sub_0034E718(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 952, ctx->GetU32(2));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // r5 = 1830750550 (1830748160 | 2390) is passed with the object pointer to
            // sub_0034E7F0.
            ctx->SetS32(5, 1830748160);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2628564ul);
            ctx->SetU64(5, ctx->GetU64(5) | 2390ul);
            sub_0034E7F0(ctx, ram);
            // base+952 is re-read after the call because r2 and r3 are not preserved; the object
            // then gets 1 at +32 and at +36.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 952)));
            ctx->SetS32(7, 1);
            ctx->SetS32(8, 5373952);
            ctx->SetS32(4, ctx->GetS32(22) + 956);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32, ctx->GetU32(7));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 248);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 952)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(7));
            // Three zero words are built at sp+16..27 and copied out, 8 bytes through the
            // left/right pair and 4 through a plain store, which clears object+12..23.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 952)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(2) + 19);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(2) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(3));
            // A 32-bit word from 5395316 (5373952+21364) is moved through float register 0 and
            // stored unchanged at object+24.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 21364));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 952)));
            ctx->SetU64(31, 2628656ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetFpuBits(0));
            // r4 = base+956, r5 = 0 and r6 = 248 were set earlier in this block, so sub_0047C480
            // gets those three arguments only when the object exists.
            sub_0047C480(ctx, ram);
        }
        // sub_00282138 gets the base in r4 and, in r5, the incoming register 5 saved at sp+64.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64)));
        ctx->SetU64(31, 2628668ul);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_00282138(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 2628680ul);
        // r17 = 5328176 (5308416+19760) is kept in a saved register because it is the first
        // argument of all three sub_0034A810 calls.
        ctx->SetS32(17, ctx->GetS32(2) + 19760);
        sub_0034B478(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2628696ul);
        ctx->SetS32(16, ctx->GetS32(3) + 23328);
        // The result of sub_0034B478 goes to sub_0047DC08 as r4; r16 is set to 5003808
        // (4980736+23328) for the sub_0027BDE0 call that follows.
        sub_0047DC08(ctx, ram);
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 23352);
        ctx->SetU64(31, 2628716ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_0034A810 gets r17, r5 = 5003832 (4980736+23352) and r6 = 0.
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // r5 defaults to zero and is replaced by the word at the returned address only when
        // sub_0034A810 returned nonzero, so a zero result is never read through.
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetU64(31, 2628736ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027BDE0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, 4980736);
        // The second pair uses r5 = 5003880 (4980736+23400), kept in r18, and passes r16 = 5003864
        // to sub_0027BDE0.
        ctx->SetS32(18, ctx->GetS32(3) + 23400);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2628768ul);
        ctx->SetS32(16, ctx->GetS32(2) + 23384);
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetU64(31, 2628788ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027BDE0(ctx, ram);
        ctx->SetS32(3, 4980736);
        // The third sub_0034A810 call reuses r18, so it gets the same r5 as the second; only its
        // sub_0027BDE0 target changes, to 5003912 (4980736+23432).
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(3) + 23432);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2628812ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetU64(31, 2628832ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027BDE0(ctx, ram);
        // The base address is returned in r2, the same value that arrived in r4.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        // The saved registers are reloaded from the same frame offsets they were written to, so
        // the caller sees r16 to r23, r30 and r31 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        // Popping the 240-byte frame has to come after the reloads, because they address the frame
        // through register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Control goes back through the dispatcher using the restored register 31, which is the
        // caller's return address, not any of the values loaded before the calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
