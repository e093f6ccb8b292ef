/*
 * Runs one guest routine on an object whose address arrives in register 4 (kept in register 16)
 * and a 12-byte source in register 5. It copies the source into the object and calls sub_001BB550.
 * It then builds a seed 20-byte record, adds it to a growable array at object+12, and pushes two
 * 44-byte entries into a second array at object+80. Next it walks every 20-byte element of an
 * array reached through object word 0; for each element it reserves a -1 slot in 4-byte arrays at
 * object+32 and object+48, finds an overlapping record at object+12 or adds one, and appends two
 * 44-byte entries whose indices go back into those slots. Each array is a three-word header
 * (start, end, limit); an append copies in place when end is below limit and otherwise calls
 * sub_001D5410, sub_001D5688 or sub_0011CBC0 with header, end word and item address. Working state
 * lives in the guest registers in ctx and in a 336-byte stack frame whose saved registers are
 * restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Auto-generated recompiled MIPS -> C# methods

        public static unsafe void sub_001BD740(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for guest address 0x001BD740, the
            // whole body is skipped: no frame is built and no register is saved or changed here.
            // Otherwise execution falls through into the prologue.
            if (RuntimeDispatcher.CheckEntry(0x001bd740u, ctx, ram)) return;
            // Register 29 is the guest stack pointer, and lowering it by 336 reserves the frame.
            // Offsets 0 to 175 hold scratch records built below and offsets 176 to 335 hold saved
            // registers, so any new scratch slot must stay under 176.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -336)));
            // Registers 16 to 23 and 30 are saved as full 128-bit values so their upper halves
            // survive. The Read128 calls in the epilogue use the same offsets and must stay paired
            // with these writes.
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 320u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 304u), ctx->GetVec(17));
            // Adding register 0, which always reads as zero, is a plain copy. Register 16 keeps
            // the object address for the whole routine, because register 4 is reused for call
            // arguments.
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 288u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 272u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 256u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 240u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 224u), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 208u), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 192u), ctx->GetVec(30));
            // The 64-bit return address is saved because every nested call below overwrites
            // register 31. The epilogue reloads it just before OnReturn.
            Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU64(29) + 176u), (ulong)(ctx->GetU64(31)));
            // These lines copy three words from the source at register 5 into object offsets 0, 4
            // and 8. Word 0 is later dereferenced as an address, so the copy must finish before
            // the call and before that first dereference.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16)), Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(5))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(5) + 4u))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 4u), ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(5) + 8u))));
            // Before each call, register 31 is loaded with a guest return address, as a linked
            // jump would do, and each call site uses its own value. At this call, registers 4 and
            // 5 still hold the object and the source.
            ctx->SetU64(31, unchecked(1824648ul));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 8u), ctx->GetU32(3));
            sub_001BB550(ctx, ram);
            // Object word 0, copied from the source, is now treated as a block address. The
            // doubleword at block+12 holds two words, X at +12 and Y at +16, which seed the first
            // record.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16)))));
            ctx->SetS32(17, unchecked((int)(ctx->GetS32(29) + 16)));
            // Registers 4 and 5 are set to the object and frame offset 16 for sub_001BB940.
            // Register 17 keeps frame offset 16 so it can be passed again to sub_001D5410 if the
            // array is full.
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            // A LoadDoubleLeft at base+7 paired with a LoadDoubleRight at base+0 loads one 8-byte
            // value that need not be 8-aligned, and the Store pair writes one back the same way.
            // Here X and Y land at frame offsets 0 and 4.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((uint)ctx->GetU64(2) + 19u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((uint)ctx->GetU64(2) + 12u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((uint)ctx->GetU64(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((uint)ctx->GetU64(29)));
            // Builds a 20-byte record at frame offset 16 laid out as (Y, X, Y+1, X+1, 0), zeroing
            // its last word first. For X=5 and Y=9 the record is (9, 5, 10, 6, 0).
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 32u), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29)))));
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 4u))));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(2) + 1)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 20u), ctx->GetU32(2));
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(7) + 1)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 28u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 16u), ctx->GetU32(7));
            ctx->SetU64(31, unchecked(1824720ul));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 24u), ctx->GetU32(6));
            // sub_001BB940 receives the object in register 4 and the record address in register 5.
            // Its result in register 2 is not tested here, unlike the later call inside the loop,
            // so the record is appended either way.
            sub_001BB940(ctx, ram);
            // The three words at object+12 form the array of 20-byte records: start at +12, end at
            // +16 and limit at +20. An unsigned end < limit test chooses between an in-place
            // append and a call.
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 4u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 8u))));
            ctx->SetU64(2, unchecked((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // With room left, the old end word becomes the destination and the end word is
                // advanced by 20 before the copy. The 20-byte record at frame offset 16 then moves
                // as two doublewords plus one word.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 16u))));
                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 20)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 16u), ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)ctx->GetU64(29) + 23u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)ctx->GetU64(29) + 16u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)ctx->GetU64(29) + 31u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)ctx->GetU64(29) + 24u));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 32u))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)ctx->GetU64(3) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)ctx->GetU64(3)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)ctx->GetU64(3) + 15u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)ctx->GetU64(3) + 8u));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 16u), ctx->GetU32(5));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));
                goto L0;
            }
            // When the array is full, sub_001D5410 gets the header in register 4, the end word in
            // register 5 (loaded above) and the record address in register 6. Register 4 is set
            // again after the call because a callee may change argument registers.
            ctx->SetU64(31, unchecked(1824816ul));
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_001D5410(ctx, ram);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));
        L0:
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 12u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 4u))));
            // 5 * 0xCCCCCCCD is 1 modulo 2^32, so the low 32 bits of the product divide a multiple
            // of 5 exactly, and the shift by 2 then divides by 4. With three records, 60 bytes
            // give 12, then 3, and minus 1 gives index 2.
            ctx->SetS32(3, unchecked((int)(-859045888)));
            ctx->SetU64(3, ctx->GetU64(3) | unchecked(52429ul));
            ctx->SetS32(5, unchecked((int)(-1)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(6))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 48u), ctx->GetU32(5));
            {
                // This emulates a signed 32-bit multiply. LO and HI receive the low and high
                // halves of the 64-bit product, each sign-extended, and register 2 keeps only the
                // low half, which is all the index math needs.
                long __p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)__p;
                ctx->HI = (ulong)(int)(__p >> 32);
                ctx->SetS32(2, unchecked((int)__p));
            }
            // Register 30 keeps the object+12 header for the rest of the routine, so the end word
            // can be reread after any append.
            ctx->SetU64(30, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(29) + 48)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 80)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
            // A 44-byte entry is built at frame offset 48, with -1 in word 0, the last record
            // index in word 4, and 0 in word 16.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 52u), ctx->GetU32(2));
            // Words 8 and 12 of the entry (frame offsets 56 and 60) are set to -1 through register
            // 3, which points at offset 48.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 12u), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 8u), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 64u), ctx->GetU32(0));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 4u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 8u))));
            ctx->SetU64(2, unchecked((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
            bool __bc0 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 22 holds the header of the 44-byte array at object+80 (start at +80, end at
            // +84, limit at +88) for the rest of the routine. The in-place path adds 44 to the end
            // word and copies five doublewords plus one word.
            ctx->SetU64(22, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            if (!__bc0)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 84u))));
                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 44)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 84u), ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 55u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 48u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((uint)ctx->GetU64(29) + 63u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((uint)ctx->GetU64(29) + 56u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)ctx->GetU64(29) + 71u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)ctx->GetU64(29) + 64u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)ctx->GetU64(29) + 79u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)ctx->GetU64(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(3)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((uint)ctx->GetU64(3) + 15u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((uint)ctx->GetU64(3) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)ctx->GetU64(3) + 23u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)ctx->GetU64(3) + 16u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)ctx->GetU64(3) + 31u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)ctx->GetU64(3) + 24u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 87u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 80u));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 88u))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 39u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 32u));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 40u), ctx->GetU32(8));
                ctx->SetS32(3, unchecked((int)(-1)));
                goto L1;
            }
            // When the array is full, sub_001D5688 receives the header, the end word in register 5
            // and the entry at frame offset 48. Register 3 is then set to -1 for the next entry,
            // just as on the in-place path.
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
            ctx->SetU64(31, unchecked(1825032ul));
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 48)));
            sub_001D5688(ctx, ram);
            ctx->SetS32(3, unchecked((int)(-1)));
        L1:
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 96)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 96u), ctx->GetU32(3));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(22) + 4u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(22) + 8u))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(6) + 12u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(6) + 4u), ctx->GetU32(3));
            ctx->SetU64(2, unchecked((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(6) + 8u), ctx->GetU32(3));
            bool __bc1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Word 16 of the second entry is zeroed.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 112u), ctx->GetU32(0));
            if (!__bc1)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 84u))));
                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 44)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 84u), ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 103u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 96u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 111u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 104u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 119u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 112u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((uint)ctx->GetU64(29) + 127u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((uint)ctx->GetU64(29) + 120u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(3)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(3) + 15u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(3) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 23u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 16u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((uint)ctx->GetU64(3) + 31u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((uint)ctx->GetU64(3) + 24u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 135u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 128u));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 136u))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 39u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 32u));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 40u), ctx->GetU32(6));
                // Both paths reload object word 0 into register 2, since the call path may have
                // changed register 2.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16)))));
                goto L2;
            }
            ctx->SetU64(31, unchecked(1825196ul));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
            sub_001D5688(ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16)))));
        L2:
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(2)))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 4u))));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(3)))));
            bool __bc2 = ctx->GetU64(17) == ctx->GetU64(4);
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(29) + 144)));
            if (!__bc2)
            {
                // Register 2 becomes 0xBA2E8BA3 (0xBA2E0000 ORed with 0x8BA3). 11 times that value
                // is 1 modulo 2^32, so multiplying a multiple of 11 by it and shifting right by 2
                // divides by 44. The value is parked at frame offset 168 because registers 2 and 3
                // are reused.
                ctx->SetS32(2, unchecked((int)(-1171390464)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 48)));
                ctx->SetU64(2, ctx->GetU64(2) | unchecked(35747ul));
                // Register 21 gets 0xCCCCCCCD, the divide-by-5 multiplier, which the loop uses for
                // its 20-byte index math.
                ctx->SetS32(21, unchecked((int)(-859045888)));
                // Frame words 152, 164 and 172 hold the addresses of frame offset 144, the
                // object+12 header and frame offset 48. They are reloaded after calls that change
                // argument registers.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 152u), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 164u), ctx->GetU32(30));
                // Register 19 is the constant -1 used as the empty marker. Register 23 is the
                // header of the 4-byte array at object+32, and register 20 copies the object+80
                // header.
                ctx->SetS32(19, unchecked((int)(-1)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 172u), ctx->GetU32(4));
                ctx->SetS32(23, unchecked((int)(ctx->GetS32(16) + 32)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 168u), ctx->GetU32(2));
                ctx->SetU64(21, ctx->GetU64(21) | unchecked(52429ul));
                ctx->SetU64(20, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(23) + 4u))));
                // Each pass handles the 20-byte element at register 17, and the loop stops after
                // the element whose successor equals the end word.
                while (true)
                {
                    // This appends a -1 slot to the array at object+32. When end < limit it
                    // advances end by 4 and writes -1 at the old end; otherwise it calls
                    // sub_0011CBC0 with the header, the end word and the -1 stored at frame offset
                    // 144.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(23) + 8u))));
                    ctx->SetU64(2, unchecked((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
                    bool __bc3 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 144u), ctx->GetU32(19));
                    if (!__bc3)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 36u))));
                        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 4)));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 36u), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3)), ctx->GetU32(19));
                        goto __next12;
                    }
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 152u))));
                    ctx->SetU64(31, unchecked(1825324ul));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(23) + ctx->GetU64(0))));
                    sub_0011CBC0(ctx, ram);
                __next12:
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(23) + 4u))));
                    // The same -1 append is done for the 4-byte array at object+48, whose header
                    // is held in register 18. Here the -1 at frame offset 148 is the item passed
                    // to sub_0011CBC0.
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) + 48)));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(2) + 4u))));
                    ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + -4)));
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 148)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 156u), ctx->GetU32(4));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(2) + 8u))));
                    ctx->SetU64(3, unchecked((ctx->GetU64(5) < ctx->GetU64(3)) ? 1ul : 0ul));
                    bool __bc4 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 148u), ctx->GetU32(19));
                    if (__bc4)
                    {
                        goto __next19;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 52u))));
                    ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 4)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 52u), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3)), ctx->GetU32(19));
                    goto __next26;
                // This is reached only from the overlap search, with register 2 holding the
                // matching record's byte offset from the array start. Multiplying by 0xCCCCCCCD
                // and shifting by 2 turns that offset into a record index in register 6.
                __next2:
                    {
                        long __p = (long)ctx->GetS32(2) * (long)ctx->GetS32(21);
                        ctx->LO = (ulong)(int)__p;
                        ctx->HI = (ulong)(int)(__p >> 32);
                        ctx->SetS32(2, unchecked((int)__p));
                    }
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(2) >> 2)));
                    goto __next39;
                __next19:
                    ctx->SetU64(31, unchecked(1825412ul));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                    sub_0011CBC0(ctx, ram);
                __next26:
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(18) + 4u))));
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -4)));
                    ctx->SetU64(31, unchecked(1825436ul));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 160u), ctx->GetU32(2));
                    sub_001BAD48(ctx, ram);
                    // A nonzero result has its word 16 read. If that word is 0x7FFFFFFF
                    // (0x7FFF0000 ORed with 0xFFFF, the largest int), the element is skipped and
                    // both of its new slots keep -1; a zero result goes on to the search.
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    bool __bc5 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)2147418112));
                    if (!__bc5)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(5) + 16u))));
                        ctx->SetU64(2, ctx->GetU64(2) | unchecked(65535ul));
                        bool __bc6 = ctx->GetU64(3) == ctx->GetU64(2);
                        // On both branches, register 18 is reset to current + 20, the next
                        // element. From here on it is the loop cursor, not the object+48 header.
                        ctx->SetS32(18, unchecked((int)(ctx->GetS32(17) + 20)));
                        if (__bc6)
                        {
                            goto __next40;
                        }
                    }
                    // Scans the records at object+12 from start (register 7) to end (register 6)
                    // for the first record R with E0 < R8, R0 < E8, E4 < R12 and R4 < E12, where E
                    // is the current element and all comparisons are signed. An empty array or no
                    // hit leaves -1 in register 6.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 12u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(30) + 4u))));
                    ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
                    bool __bc7 = ctx->GetU64(7) == ctx->GetU64(2);
                    ctx->SetS32(18, unchecked((int)(ctx->GetS32(17) + 20)));
                    if (!__bc7)
                    {
                        // Register 8 holds E0 for the whole scan, register 6 holds the end word,
                        // and register 2 preloads R's word 8 for the first test.
                        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(17)))));
                        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 8u))));
                        while (true)
                        {
                            // Each failed test advances R by 20 and jumps to the end check. GetS64
                            // makes the comparisons signed.
                            ctx->SetU64(2, unchecked((ctx->GetS64(8) < ctx->GetS64(2)) ? 1ul : 0ul));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 20)));
                                goto __next37;
                            }
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(17) + 8u))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4)))));
                            ctx->SetU64(2, unchecked((ctx->GetS64(2) < ctx->GetS64(3)) ? 1ul : 0ul));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 20)));
                                goto __next37;
                            }
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(17) + 4u))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 12u))));
                            ctx->SetU64(2, unchecked((ctx->GetS64(2) < ctx->GetS64(3)) ? 1ul : 0ul));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 20)));
                                goto __next37;
                            }
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(17) + 12u))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 4u))));
                            ctx->SetU64(2, unchecked((ctx->GetS64(2) < ctx->GetS64(3)) ? 1ul : 0ul));
                            bool __bc8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // R's byte offset is computed before the branch, because the match
                            // path needs it to form the index.
                            ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) - ctx->GetS32(7))));
                            if (__bc8)
                            {
                                goto __next2;
                            }
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 20)));
                        __next37:
                            if (ctx->GetU64(4) == ctx->GetU64(6))
                            {
                                break;
                            }
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 8u))));
                        }
                    }
                    // Reached when the search finds nothing or the array is empty; -1 in register
                    // 6 means no overlapping record.
                    ctx->SetS32(6, unchecked((int)-1));
                __next39:
                    bool __bc9 = !(ctx->GetU64(6) == ctx->GetU64(19));
                    // Register 4 is set to 20, the record size used later to turn the index in
                    // register 6 into an address.
                    ctx->SetS32(4, unchecked((int)20));
                    if (!__bc9)
                    {
                        // With no overlap, the current element is copied to frame offset 0. Word
                        // 16 of the copy is then replaced by word 16 of the sub_001BAD48 result,
                        // or by 0 when that result was null.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(17) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(17)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(17) + 15u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(17) + 8u));
                        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(17) + 16u))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(29)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 8u));
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        bool __bc10 = ctx->GetU64(5) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 16u), ctx->GetU32(8));
                        if (!__bc10)
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(5) + 16u))));
                        }
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 16u), ctx->GetU32(2));
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        ctx->SetU64(31, unchecked(1825660ul));
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                        // sub_001BB940 gets the object and the copy.
                        sub_001BB940(ctx, ram);
                        bool __bc11 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 4 is reloaded from frame offset 164 with the object+12 header,
                        // since a callee may overwrite argument registers. A zero result skips the
                        // element, leaving both slots at -1.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 164u))));
                        if (__bc11)
                        {
                            goto __next40;
                        }
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 4u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 8u))));
                        ctx->SetU64(2, unchecked((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
                        bool __bc12 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(30) + ctx->GetU64(0))));
                        // Otherwise the copy is appended to the object+12 array by the same end <
                        // limit test, with sub_001D5410 as the full-array path.
                        if (!__bc12)
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 16u))));
                            ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 20)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 16u), ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 7u));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(29)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 15u));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 8u));
                            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 16u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 7u));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(3)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(3) + 15u));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(3) + 8u));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 16u), ctx->GetU32(7));
                            goto __next29;
                        }
                        ctx->SetU64(31, unchecked(1825756ul));
                        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                        sub_001D5410(ctx, ram);
                    __next29:
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 12u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(30) + 4u))));
                        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
                        {
                            long __p = (long)ctx->GetS32(2) * (long)ctx->GetS32(21);
                            ctx->LO = (ulong)(int)__p;
                            ctx->HI = (ulong)(int)(__p >> 32);
                            ctx->SetS32(2, unchecked((int)__p));
                        }
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                        ctx->SetS32(6, unchecked((int)(ctx->GetS32(2) + -1)));
                        ctx->SetS32(4, 20);
                    }
                    // This is the common path for a found or new record. Its address is index * 20
                    // + start; for index 2 and start 0x1000 that gives 0x1028, and its word 16
                    // goes into the entry.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16)))));
                    {
                        long __p = (long)ctx->GetS32(6) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)__p;
                        ctx->HI = (ulong)(int)(__p >> 32);
                        ctx->SetS32(2, unchecked((int)__p));
                    }
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(7))));
                    // The current element's index in the iterated array is (element - array start)
                    // * 0xCCCCCCCD >> 2, with the start read again through object word 0.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(5)))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 16u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(2)))));
                    // A 44-byte entry is built at frame offset 0 as (element index, record index,
                    // -1, -1, record word 16). It is appended to the object+80 array in place or
                    // through sub_001D5688.
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 4u), ctx->GetU32(6));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(17) - ctx->GetS32(3))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 16u), ctx->GetU32(5));
                    {
                        long __p = (long)ctx->GetS32(3) * (long)ctx->GetS32(21);
                        ctx->LO = (ulong)(int)__p;
                        ctx->HI = (ulong)(int)(__p >> 32);
                        ctx->SetS32(3, unchecked((int)__p));
                    }
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 8u), ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 12u), ctx->GetU32(19));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 2)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29)), ctx->GetU32(3));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(20) + 4u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(20) + 8u))));
                    ctx->SetU64(2, unchecked((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
                    bool __bc13 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
                    if (!__bc13)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 84u))));
                        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 44)));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 84u), ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)ctx->GetU64(29) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)ctx->GetU64(29)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 15u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 8u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 23u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 16u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 31u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)ctx->GetU64(3) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)ctx->GetU64(3)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(3) + 23u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(3) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 31u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 24u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)ctx->GetU64(29) + 39u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)ctx->GetU64(29) + 32u));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 40u))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)ctx->GetU64(3) + 39u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)ctx->GetU64(3) + 32u));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 40u), ctx->GetU32(5));
                        goto __next33;
                    }
                    ctx->SetU64(31, unchecked(1825980ul));
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                    sub_001D5688(ctx, ram);
                __next33:
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 80u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(20) + 4u))));
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 168u))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
                    {
                        long __p = (long)ctx->GetS32(2) * (long)ctx->GetS32(8);
                        ctx->LO = (ulong)(int)__p;
                        ctx->HI = (ulong)(int)(__p >> 32);
                        ctx->SetS32(2, unchecked((int)__p));
                    }
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 156u))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3)), ctx->GetU32(2));
                    // A second entry is built at frame offset 48 as (element index, word 4 of the
                    // first entry in the object+80 array, -1, -1, element word 16). It is appended
                    // the same way.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16)))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 80u))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(3)))));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 4u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(5)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(17) + 16u))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) - ctx->GetS32(2))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 172u))));
                    {
                        long __p = (long)ctx->GetS32(2) * (long)ctx->GetS32(21);
                        ctx->LO = (ulong)(int)__p;
                        ctx->HI = (ulong)(int)(__p >> 32);
                        ctx->SetS32(2, unchecked((int)__p));
                    }
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 52u), ctx->GetU32(6));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 48u), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 8u), ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(4) + 12u), ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 64u), ctx->GetU32(3));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(20) + 4u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(20) + 8u))));
                    ctx->SetU64(2, unchecked((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
                    bool __bc14 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
                    if (!__bc14)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 84u))));
                        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 44)));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 84u), ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 55u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 48u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 63u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(29) + 56u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 71u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(29) + 64u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((uint)ctx->GetU64(29) + 79u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((uint)ctx->GetU64(29) + 72u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(3)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((uint)ctx->GetU64(3) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((uint)ctx->GetU64(3) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 23u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((uint)ctx->GetU64(3) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((uint)ctx->GetU64(3) + 31u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((uint)ctx->GetU64(3) + 24u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 87u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(29) + 80u));
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 88u))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 39u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU64(3) + 32u));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 40u), ctx->GetU32(6));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 80u))));
                        goto __next46;
                    }
                    ctx->SetU64(31, unchecked(1826216ul));
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 48)));
                    sub_001D5688(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16) + 80u))));
                __next46:
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(22) + 4u))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 160u))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(29) + 168u))));
                    {
                        long __p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)__p;
                        ctx->HI = (ulong)(int)(__p >> 32);
                        ctx->SetS32(2, unchecked((int)__p));
                    }
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -1)));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU64(4)), ctx->GetU32(2));
                // Register 17 takes the next element, and the end word is reread through object
                // word 0 on every pass. The object+32 end word is reloaded into register 5 for the
                // next append test.
                __next40:
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(16)))));
                    ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(2)))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(3) + 4u))));
                    if (ctx->GetU64(17) == ctx->GetU64(4))
                    {
                        break;
                    }
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU64(23) + 4u))));
                }
            }
            // The saved registers are restored from the same offsets the prologue used.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 320u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 304u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 288u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 272u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 256u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 240u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 224u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 208u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU64(29) + 192u)));
            // Register 31 is reloaded from offset 176, matching the Write64 in the prologue. The
            // 336-byte frame is then released, and the restored address goes to
            // RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, unchecked((ulong)(Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU64(29) + 176u)))));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 336)));
            RuntimeDispatcher.OnReturn(ctx, unchecked((uint)ctx->GetU64(31)));
            return;
        }
    }
}
