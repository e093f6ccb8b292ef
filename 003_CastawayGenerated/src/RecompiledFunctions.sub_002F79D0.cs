/*
 * Initializes the object whose address arrives in r4, using the MIPS register file in ctx and
 * guest memory in ram. It opens a 112-byte stack frame, sets fixed address values in the object
 * and clears most of its fields. It then builds five 16-byte records in the frame and copies them
 * into the object at offsets 40 through 119. Next it fills nine pointer fields at offsets 4–36
 * from global slots based at 4784128, creating any slot that reads zero and storing the result
 * back so later runs reuse it. It finishes by marking offset 0 with 1, passing the fourth and
 * fifth records to two routines when they hold data, storing the result of a three-call chain at
 * offset 136, and returning the object pointer in r2.
 */
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002F79D0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the dispatcher has taken this entry, so the body must
            // not run; nothing has been pushed yet, so returning here leaves the stack unchanged.
            if (RuntimeDispatcher.CheckEntry(0x002F79D0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            ctx->SetS32(2, 4980736);
            // Saves the callee-saved r16, r17 and r18 as full 128-bit values at sp+96, sp+80 and
            // sp+64, and the link register r31 at sp+48; all four are reloaded just before return,
            // so the body may reuse them freely.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -2192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            // Adding r0, which reads as zero, is a plain copy: r16 holds the object pointer for
            // the whole body and becomes the return value.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            ctx->SetS32(3, 5046272);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(3) + 24952);
            ctx->SetS32(2, 3145728);
            // r17 = sp+16 is the 8-byte buffer passed in r5 to sub_00463750 for the first, third,
            // fourth and fifth records.
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            // r18 = 3145728 - 17096 = 3128632 becomes word 3 of the first record; the next four
            // records use 3128752, 3128872, 3128992 and 3129112, each 120 higher.
            ctx->SetS32(18, ctx->GetS32(2) + -17096);
            ctx->SetS32(7, ctx->GetS32(4) + 24672);
            // The LoadDoubleLeft/Right pair reads 8 bytes at 5070944 (5046272 + 24672) into r2
            // without needing alignment, and the store pair writes them to sp+16..23.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
            // The final value at obj+132 is 5071224 (5046272 + 24952).
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(3));
            // Clears words from obj+0 to obj+24 and words across 40..136. Offsets 28, 32 and 36
            // are filled later from the global slots, and the record copies overwrite everything
            // in 40..119.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(0));
            // Each record step branches on whether the object pointer is zero. When it is nonzero,
            // sub_00463750 is called with r4 = frame base, r5 = 8-byte buffer and r6 = 8. When it
            // is zero, only the word at sp+0 is cleared.
            var ifTemp = ctx->GetU64(16) == ctx->GetU64(0);
            // Word 2 of every record (sp+8) is the low 32 bits of the object pointer, and it is
            // written on both paths.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
            if (!ifTemp)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // Before each call, r31 is set to the guest address just after that call site; the
                // callee returns through OnReturn to that address, so each constant must stay
                // paired with its call.
                ctx->SetU64(31, 0x002F7A8C);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                // Both branches store r18 at sp+12, so word 3 of the record is the per-record
                // constant whether or not the call ran.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            ctx->SetS32(2, 3145728);
            ctx->SetS32(3, 5046272);
            // Second record: word 3 is 3145728 - 16976 = 3128752.
            ctx->SetS32(18, ctx->GetS32(2) + -16976);
            // Copies the 16-byte record at sp+0..15 into obj+40..55 using r8 for bytes 0..7 and r4
            // for bytes 8..15; later records go to obj+56, +72, +88 and +104.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 47);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 40);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 55);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 48);
            // The second record uses its own buffer at sp+32, filled from 5070952 (5046272 +
            // 24680). r5 is set here, not inside the branch.
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(6, ctx->GetS32(3) + 24680);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
            var ifTemp_ = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
            if (!ifTemp_)
            {
                // r5 is not set in this branch; the call relies on r5 = sp+32 from the lines
                // above.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002F7AF4);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            ctx->SetS32(2, 3145728);
            ctx->SetS32(3, 5046272);
            // Third record: word 3 is 3128872.
            ctx->SetS32(18, ctx->GetS32(2) + -16856);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 71);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 64);
            // The buffer at sp+16 is refilled from 5070784 (5046272 + 24512) for the third record,
            // replacing the bytes used by the first.
            ctx->SetS32(2, ctx->GetS32(3) + 24512);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
            var ifTemp__ = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
            if (!ifTemp__)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002F7B5C);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            ctx->SetS32(2, 3145728);
            ctx->SetS32(3, 5046272);
            // Fourth record: word 3 is 3128992, and the buffer is refilled from 5070960 (5046272 +
            // 24688).
            ctx->SetS32(18, ctx->GetS32(2) + -16736);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80);
            ctx->SetS32(5, ctx->GetS32(3) + 24688);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
            var ifTemp___ = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
            if (!ifTemp___)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002F7BC4);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, 3145728);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 95);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 88);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 103);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 96);
            // Fifth record: word 3 is 3129112, and the buffer is refilled from 5070968 (5046272 +
            // 24696).
            ctx->SetS32(18, ctx->GetS32(2) + -16616);
            ctx->SetS32(8, ctx->GetS32(3) + 24696);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
            var ifTemp____ = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
            if (!ifTemp____)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002F7C2C);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
            }
            ctx->SetS32(2, 5046272);
            // r17 now holds 4784128, the base of the global slot table; all slot offsets below are
            // added to it.
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, ctx->GetS32(2) + 24704);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112);
            // obj+124 = 5070976 (5046272 + 24704); both record routines near the end receive this
            // word in r7.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124, ctx->GetU32(2));
            // Slot at base+10544 is created on first use. If it reads zero, sub_003C03B0 is called
            // with r4 = 16, its r2 is passed as r4 to sub_0027B220, and that call's r2 is stored
            // back into the slot. The slot is then reread so r3 holds the value either way.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10544)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(17, 4784128);
            }
            else
            {
                ctx->SetU64(31, 0x002F7C80);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7C88);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B220(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10544), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10544)));
                ctx->SetS32(17, 4784128);
            }
            // The same create-if-zero pattern repeats for eight more slots: 10548 with 16 and
            // sub_0027B500; 10552 with 16 and sub_0027B8D8; 12096 with 16 and sub_00280568; 10560
            // with 16 and sub_0027C2A8; 12100 with 16 and sub_00280950; 10520 with 20 and
            // sub_0027A020; 10524 with 32 and sub_00272B68; 10540 with 140 and sub_00273678.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10548)));
            var ifTemp_____ = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The store of the previous slot's value into obj+4 is interleaved with the next
            // slot's check. The fields receive the slots in order, from obj+4 up to obj+36, 4
            // bytes apart.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
            if (!ifTemp_____)
            {
                ctx->SetU64(31, 0x002F7CA8);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7CB0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10548), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10548)));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10552)));
            var ifTemp______ = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            if (!ifTemp______)
            {
                ctx->SetU64(31, 0x002F7CD0);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7CD8);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10552), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10552)));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12096)));
            var ifTemp_______ = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(3));
            if (!ifTemp_______)
            {
                ctx->SetU64(31, 0x002F7CF8);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7D00);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12096), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12096)));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10560)));
            var ifTemp________ = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(3));
            if (!ifTemp________)
            {
                ctx->SetU64(31, 0x002F7D20);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7D28);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10560), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10560)));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12100)));
            var ifTemp_________ = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(3));
            if (!ifTemp_________)
            {
                ctx->SetU64(31, 0x002F7D48);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7D50);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12100), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12100)));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10520)));
            var ifTemp__________ = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));
            if (!ifTemp__________)
            {
                ctx->SetU64(31, 0x002F7D70);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7D78);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10520), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10520)));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10524)));
            var ifTemp___________ = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(3));
            if (!ifTemp___________)
            {
                ctx->SetU64(31, 0x002F7D98);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7DA0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10524), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10524)));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540)));
            var ifTemp____________ = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
            if (!ifTemp____________)
            {
                ctx->SetU64(31, 0x002F7DC0);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002F7DC8);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10540), ctx->GetU32(2));
            }
            // The last slot (base+10540) is read into r4 and stored at obj+36 below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540)));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(4));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            // r4 becomes 1 if the word at obj+96 or the word at obj+88 is nonzero. obj+88 is read
            // only when obj+96 is zero, so with both zero r4 stays 0 and the call is skipped.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
            var ifTemp_____________ = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!ifTemp_____________)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 88)));
            }
            if (ifTemp_____________ || ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            var ifTemp_______________ = ctx->GetU64(4) == ctx->GetU64(0);
            // r5 = 75 is set on both paths.
            ctx->SetS32(5, 75);
            if (!ifTemp_______________)
            {
                // The call receives r4 = obj+16 (slot 12096), r5 = 75, r6 = address of the fourth
                // record (obj+88) and r7 = obj+124.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16)));
                ctx->SetU64(31, 0x002F7E14);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)));
                sub_002806D8(ctx, ram);
            }
            // obj+0 was set to 1 above; it can read zero here only if sub_002806D8 cleared it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            var ifTemp__________________ = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!ifTemp__________________)
            {
                // The fifth record gets the same test, on obj+112 and then obj+104.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                var ifTemp____________________ = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                if (!ifTemp____________________)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104)));
                }
                if (ifTemp____________________ || ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
                var ifTemp________________________ = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(5, 75);
                if (!ifTemp________________________)
                {
                    // The call receives r4 = obj+20 (slot 10560), r5 = 75, r6 = obj+104 and r7 =
                    // obj+124.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20)));
                    ctx->SetU64(31, 0x002F7E54);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)));
                    sub_0027C418(ctx, ram);
                }
            }
            ctx->SetU64(31, 0x002F7E5C);
            // A call chain follows. The r2 from sub_003BD250 goes in r4 to sub_003BFC60 with r5 =
            // 160, r6 = 16, r7 = 0 and r8 = 0. Its r2 then goes to sub_002C4258, and that result
            // lands at obj+136.
            sub_003BD250(ctx, ram);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 160);
            ctx->SetS32(6, 16);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F7E74);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(31, 0x002F7E7C);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002C4258(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
            // The object pointer is returned in r2.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Restores r16, r17, r18 and r31 from the slots saved at entry; each slot is distinct,
            // so the reload order does not matter.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            // The frame is released before OnReturn, which resumes at the r31 value saved on
            // entry.
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
