/*
 * Initializes a guest structure whose address arrives in register 4, working only through the
 * emulated CPU context and guest RAM. It zero-fills a spread of fields and runs helper calls on
 * the words at offsets 284–300, 336 and 404. It then builds five 16-byte entries at offsets 40–119
 * through stack scratch records, and copies nine words from a table at 4784128 into offsets 4–36,
 * filling any table entry that is still zero through a pair of calls. Next comes a long series of
 * calls that pass constant addresses, nearly all of them gated on the word at offset 0 staying
 * nonzero. Finally it sets closing flags, returns the structure address in register 2 and restores
 * the saved registers before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // --- functions ---------------------------------------------------------
    public static unsafe void sub_0029B6B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address and returns true, the whole body is
        // skipped, including the frame setup, so no stack space is reserved or restored on that
        // path.
        if (RuntimeDispatcher.CheckEntry(0x0029B6B0u, ctx, ram)) return;
        // Reserves a 112-byte frame on the guest stack held in register 29. Bytes 0–15 hold a
        // scratch record, bytes 16–23 and 32–39 are 8-byte buffers, byte 48 keeps register 31, and
        // bytes 64, 80 and 96 keep the 128-bit registers 18, 17 and 16. The epilogue undoes this
        // in reverse.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        // Register 3 is built in two steps: 5046272, then minus 6576, giving 5039696. It is only
        // stored after the zero-fill, at offset 132.
        ctx->SetS32(3, 5046272);
        // The callee-saved registers are stored as full 128-bit values, so their upper halves come
        // back intact after the many calls below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetS32(3, (ctx->GetS32(3) + -6576));
        // Register 18 keeps the structure address for the rest of the function, because register 4
        // is reused as the first argument of every call. Adding register 0, which reads as zero,
        // copies the value.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // This is the first argument for the opening sub_00261588 call. The word at offset 284 is
        // later the second argument of each sub_0025EB10 call.
        ctx->SetS32(4, (ctx->GetS32(18) + 284));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Zero-fills many fields. Offsets 0–24 and the entries at 40–119 are overwritten further
        // down, while 120, 128, 140–156, 180, 208–216 and the halfwords at 220 and 222 keep the
        // zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 24), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 40), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 64), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 56), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 80), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 72), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 96), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 88), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 112), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 104), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 120), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 128), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 140), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 144), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 148), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 152), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 156), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 180), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 208), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 212), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 216), ctx->GetU32(0));
        // The halfword stores truncate register 0 to 16 bits, so offsets 220–223 are cleared as
        // two 16-bit units.
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(18) + 220), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(18) + 222), (ushort)(ctx->GetU32(0)));
        // Before each call, register 31 receives the guest address where execution resumes, as the
        // link register would. This function passes its own saved register 31 to OnReturn when it
        // exits.
        ctx->SetU64(31, 2733908);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 132), ctx->GetU32(3));
        // Five sub_00261588 calls cover the consecutive words from offset 284 to 300, in
        // increasing order, and only register 4 changes between them.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2733916);
        ctx->SetS32(4, (ctx->GetS32(18) + 288));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2733924);
        ctx->SetS32(4, (ctx->GetS32(18) + 292));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2733932);
        ctx->SetS32(4, (ctx->GetS32(18) + 296));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2733940);
        ctx->SetS32(4, (ctx->GetS32(18) + 300));
        sub_00261588(ctx, ram);
        // Offset 328 gets −1 and offset 332 gets 0 before sub_0027CA40 runs on the address at
        // offset 336. Offset 332 is cleared a second time near the end.
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 332), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 328), ctx->GetU32(3));
        ctx->SetU64(31, 2733960);
        ctx->SetS32(4, (ctx->GetS32(18) + 336));
        sub_0027CA40(ctx, ram);
        ctx->SetU64(31, 2733968);
        // Offset 404 goes through the same sub_00261588 call as offsets 284–300, and later gets
        // its own sub_00261A70 call.
        ctx->SetS32(4, (ctx->GetS32(18) + 404));
        sub_00261588(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 2883584);
        // The LoadDoubleLeft/Right pair at address+7 and address reads the doubleword at 5046272 −
        // 23112 = 5023160 into register 4 whatever its alignment. The StoreDoubleLeft/Right pair
        // then writes it to the stack buffer at sp+16.
        ctx->SetS32(7, (ctx->GetS32(2) + -23112));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // Register 16 now points at that stack buffer and serves as the register 5 argument in
        // four of the five record builds.
        ctx->SetS32(16, (ctx->GetS32(29) + 16));
        // Each record's last word is a constant taken from 2883584. Here it is 2883584 − 20832 =
        // 2862752.
        ctx->SetS32(17, (ctx->GetS32(3) + -20832));
        // Builds a 16-byte record at sp+0, with sp+8 holding the structure address and sp+12
        // holding register 17. The test is taken before the store of register 18, but it reads the
        // register, so the order does not change the outcome.
        bool cond1 = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        if (!cond1) {
            // sub_00463750 receives the record start (sp) in register 4, the 8-byte buffer in
            // register 5 and the count 8 in register 6. Register 17 is stored afterwards because
            // the call may change it.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2734028);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        } else {
            // When the structure address is zero, no call is made and only the word at sp+0 is
            // written, with zero, before the constant goes to sp+12.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        // This is the constant for the next record: 2883584 − 20712 = 2862872.
        ctx->SetS32(17, (ctx->GetS32(2) + -20712));
        // Copies the record into the structure: sp+0..7 to offsets 40–47 and sp+8..15 to offsets
        // 48–55. Offset 48 therefore holds the structure's own address and offset 52 holds
        // 2862752.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 48);
        // The second record uses a separate buffer at sp+32, passed in register 5 rather than
        // register 16. Its doubleword comes from 5046272 − 23104 = 5023168.
        ctx->SetS32(5, (ctx->GetS32(29) + 32));
        ctx->SetS32(6, (ctx->GetS32(3) + -23104));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
        bool cond2 = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        if (!cond2) {
            // Register 5 still holds sp+32 from the setup above, so only registers 4 and 6 are set
            // on this path.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2734132);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        // The third record's constant is 2883584 − 20592 = 2862992. Meanwhile the second record is
        // copied to offsets 56–71.
        ctx->SetS32(17, (ctx->GetS32(2) + -20592));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + 64);
        // The third record's doubleword comes from 5046272 − 23096 = 5023176, continuing the
        // 8-byte stride of the earlier sources.
        ctx->SetS32(2, (ctx->GetS32(3) + -23096));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        bool cond3 = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        if (!cond3) {
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2734236);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        // The fourth record's constant is 2883584 − 20472 = 2863112. The third record lands at
        // offsets 72–87.
        ctx->SetS32(17, (ctx->GetS32(2) + -20472));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 80);
        // The fourth record's doubleword comes from 5046272 − 23088 = 5023184.
        ctx->SetS32(5, (ctx->GetS32(3) + -23088));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        bool cond4 = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        if (!cond4) {
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2734340);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 2883584);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 96);
        // The fifth record's constant is 2883584 − 20352 = 2863232. The fourth record is copied to
        // offsets 88–103.
        ctx->SetS32(17, (ctx->GetS32(2) + -20352));
        // The fifth record's doubleword comes from 5046272 − 28408 = 5017864, which breaks the
        // 8-byte stride of the earlier sources.
        ctx->SetS32(8, (ctx->GetS32(3) + -28408));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        bool cond5 = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        if (!cond5) {
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2734444);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        // The fifth record is copied to offsets 104–119. Offset 124 then receives 5046272 − 23080
        // = 5023192, and register 16 switches to the table base 4784128.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (ctx->GetS32(2) + -23080));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 124, ctx->GetU32(2));
        // Nine table words are handled in turn. A zero entry is filled by calling sub_003C03B0
        // with a constant in register 4, passing its result in register 4 to a second routine, and
        // caching that routine's result back in the table. The pairs run table offset 10544 to
        // structure offset 4, 10548 to 8, 10552 to 12, 12096 to 16, 10560 to 20, 12100 to 24,
        // 10520 to 28, 10524 to 32 and 10540 to 36. The constant is 16 for the first six, then 20,
        // 32 and 140.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10544)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) { ctx->SetS32(16, 4784128); } else {
            ctx->SetU64(31, 2734528);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734536);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));
            // The entry is read back from the table rather than taken from register 2, so register
            // 3 holds the cached value on either path.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10544)));
            // Register 16 is reset to 4784128 after every block, so the next table read uses the
            // base whichever path ran.
            ctx->SetS32(16, 4784128);
        }
        // The reads are interleaved: the next entry is loaded into register 2 before the previous
        // value in register 3 is stored into the structure. Each store therefore trails its read
        // by one block.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10548)));
        bool cond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3));
        if (!cond6) {
            ctx->SetU64(31, 2734568);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734576);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B500(ctx, ram);
            // Only the table is written here. The structure receives the value when it is read
            // back just after the block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10548)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10552)));
        bool cond7 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(3));
        if (!cond7) {
            ctx->SetU64(31, 2734608);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734616);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10552)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12096)));
        bool cond8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(3));
        if (!cond8) {
            ctx->SetU64(31, 2734648);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734656);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12096)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10560)));
        bool cond9 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(3));
        if (!cond9) {
            ctx->SetU64(31, 2734688);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734696);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10560)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12100)));
        bool cond10 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(3));
        if (!cond10) {
            ctx->SetU64(31, 2734728);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734736);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12100)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10520)));
        bool cond11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(3));
        if (!cond11) {
            ctx->SetU64(31, 2734768);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734776);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10520)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10524)));
        bool cond12 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(3));
        if (!cond12) {
            ctx->SetU64(31, 2734808);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734816);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10524)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        bool cond13 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(3));
        if (!cond13) {
            ctx->SetU64(31, 2734848);
            // The last entry uses the constant 140 with sub_00273678. Its result goes to offset 36
            // along with the flag write to offset 0.
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2734856);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        // Sets offset 0 to 1 and offset 36 to the last table value. It then calls sub_0027B380
        // with offset 4's value in register 4, 5046272 − 23064 = 5023208 in register 5, and the
        // address of offset 40 in register 6. Registers 16 and 17 both keep that address for later
        // calls.
        ctx->SetS32(3, 1);
        ctx->SetS32(17, (ctx->GetS32(18) + 40));
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
        ctx->SetS32(5, (ctx->GetS32(5) + -23064));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetU32(2));
        ctx->SetU64(31, 2734904);
        ctx->SetU64(16, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0027B380(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        // Each further call runs only while offset 0 reads nonzero. Once it reads zero, no call
        // runs, so it stays zero and every remaining guarded call in the function is skipped.
        bool cond14 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 5 is loaded before the test, so it changes even when the call is skipped. The
        // five guarded sub_0027B380 calls use 5023224, 5023248, 5023264, 5023288 and 5023312.
        ctx->SetS32(5, (ctx->GetS32(3) + -23048));
        if (!cond14) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
            ctx->SetU64(31, 2734932);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond15 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -23024));
        if (!cond15) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
            ctx->SetU64(31, 2734960);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond16 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -23008));
        if (!cond16) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
            ctx->SetU64(31, 2734988);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond17 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22984));
        if (!cond17) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
            ctx->SetU64(31, 2735016);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond18 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22960));
        if (!cond18) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
            ctx->SetU64(31, 2735044);
            // This call passes register 17 instead of register 16, but both hold the address of
            // offset 40.
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027B380(ctx, ram);
        }
        // Nine guarded sub_0027B660 calls follow. Each takes offset 8's value in register 4 and
        // the address of offset 56 in register 6, while register 5 steps from 5046272 − 22936 =
        // 5023336 to 5046272 − 22776 = 5023496.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond19 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22936));
        if (!cond19) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735072);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond20 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22920));
        if (!cond20) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735100);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond21 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22896));
        if (!cond21) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735128);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond22 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22872));
        if (!cond22) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735156);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond23 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22856));
        if (!cond23) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735184);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond24 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22840));
        if (!cond24) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735212);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond25 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22824));
        if (!cond25) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735240);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond26 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22800));
        if (!cond26) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735268);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond27 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22776));
        if (!cond27) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8)));
            ctx->SetU64(31, 2735296);
            ctx->SetS32(6, (ctx->GetS32(18) + 56));
            sub_0027B660(ctx, ram);
        }
        // Six guarded sub_0027BA38 calls take offset 12's value and the address of offset 72.
        // Register 5 runs from 5046272 − 22760 = 5023512 to 5046272 − 22680 = 5023592.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond28 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22760));
        if (!cond28) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
            ctx->SetU64(31, 2735324);
            ctx->SetS32(6, (ctx->GetS32(18) + 72));
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond29 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22744));
        if (!cond29) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
            ctx->SetU64(31, 2735352);
            ctx->SetS32(6, (ctx->GetS32(18) + 72));
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond30 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22728));
        if (!cond30) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
            ctx->SetU64(31, 2735380);
            ctx->SetS32(6, (ctx->GetS32(18) + 72));
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond31 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22712));
        if (!cond31) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
            ctx->SetU64(31, 2735408);
            ctx->SetS32(6, (ctx->GetS32(18) + 72));
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond32 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22696));
        if (!cond32) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
            ctx->SetU64(31, 2735436);
            ctx->SetS32(6, (ctx->GetS32(18) + 72));
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond33 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22680));
        if (!cond33) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
            ctx->SetU64(31, 2735464);
            ctx->SetS32(6, (ctx->GetS32(18) + 72));
            sub_0027BA38(ctx, ram);
        }
        // Each of the two sub_0027A1D0 calls needs offset 0 and offset 28, the word from table
        // 10520, to be nonzero. Offset 28 is passed in register 4 and register 5 gets 5023608 for
        // the first call.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        bool cond34 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(2) + -22664));
        if (!cond34) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28)));
            bool cond35 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, 5046272);
            if (!cond35) {
                // The upper constant has zero low 16 bits, so the OR works out to −1617756160 +
                // 65396 = −1617690764. Register 7 gets offset 124, the 5023192 stored earlier, and
                // register 8 is cleared.
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124)));
                ctx->SetU64(6, (ctx->GetU64(6) | 65396));
                ctx->SetU64(31, 2735512);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
                // Offset 0 is re-read after the call for the next test. When offset 28 is zero,
                // register 3 still holds the nonzero value read above, so the second pair of tests
                // is made again.
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            }
        } else {
            // The same reloads happen on the path where offset 0 read zero, so the next test also
            // sees zero and skips.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        }
        bool cond36 = (ctx->GetU64(3) == ctx->GetU64(0));
        // The second sub_0027A1D0 call differs only in register 5, which is 5046272 − 22648 =
        // 5023624.
        ctx->SetS32(5, (ctx->GetS32(2) + -22648));
        if (!cond36) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28)));
            bool cond37 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(17, 1);
            if (!cond37) {
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 124)));
                ctx->SetU64(6, (ctx->GetU64(6) | 65396));
                ctx->SetU64(31, 2735560);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
        }
        // Closing flags: offsets 168, 188 and 196 get 1, and offsets 136, 160, 164, 176, 184, 192,
        // 200, 204, 224 and 332 get 0, whether or not the guarded calls ran.
        ctx->SetS32(17, 1);
        ctx->SetS32(16, (ctx->GetS32(18) + 284));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 168, ctx->GetU32(17));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 188, ctx->GetU32(17));
        ctx->SetS32(5, (ctx->GetS32(5) + -22624));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetU32(17));
        // sub_00261A70 runs on offset 284 with 5046272 − 22624 = 5023648, and then on offset 404
        // with 5046272 − 28464 = 5017808.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 164, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 176, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 192, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 204, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 160, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 224, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136, ctx->GetU32(0));
        ctx->SetU64(31, 2735636);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 332, ctx->GetU32(0));
        // Register 16 still holds the address of offset 284 after this call and is reused as the
        // second argument for the next four calls.
        sub_00261A70(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (ctx->GetS32(18) + 404));
        ctx->SetU64(31, 2735652);
        ctx->SetS32(5, (ctx->GetS32(5) + -28464));
        sub_00261A70(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(18) + 288));
        ctx->SetU64(31, 2735664);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        // The words at offsets 288, 292, 296 and 300 are each passed to sub_0025EB10, in that
        // order, with offset 284 as the second argument.
        sub_0025EB10(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(18) + 292));
        ctx->SetU64(31, 2735676);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0025EB10(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(18) + 296));
        ctx->SetU64(31, 2735688);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0025EB10(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2735700);
        ctx->SetS32(4, (ctx->GetS32(18) + 300));
        sub_0025EB10(ctx, ram);
        // −65536 OR 65535 sets all the low 32 bits, so offset 316 receives −1 like offset 328 did
        // earlier. Offset 324 is cleared.
        ctx->SetS32(3, -65536);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 324, ctx->GetU32(0));
        ctx->SetU64(3, (ctx->GetU64(3) | 65535));
        ctx->SetS32(4, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 316, ctx->GetU32(3));
        // Register 2 returns the structure address to the caller.
        ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
        // The unsigned add wraps modulo 2^32: 4849664 + 4294940632 gives 4849664 − 26664 =
        // 4823000, and that word is set to 1 from register 17.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294940632u, ctx->GetU32(17));
        // Restores registers 16–18 and 31 from the frame and releases the 112 bytes. The saved
        // return address then goes to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
