/*
 * Inserts a 44-byte element into a growable array that is described by three words at r4: begin at
 * +0, end at +4 and capacity end at +8. r5 is the insert position and r6 points to the value to
 * insert. When end is below capacity end, the last element is copied one slot up, the elements
 * from the position onward are shifted back to front, the value is written at the position, and
 * end grows by 44. When end equals capacity end, a new buffer comes from sub_001249B0; the prefix,
 * the value and the suffix are copied into it, the old buffer goes to sub_003C0540, and all three
 * words are rewritten. Every 44-byte copy is five unaligned doublewords plus one word.
 */
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Guest registers live in ctx and guest memory in ram, following the MIPS convention: r4
        /// to r7 carry arguments, r2 and r3 carry results, r29 is the stack pointer, r31 is the
        /// return address and r0 reads as zero.
        /// </summary>
        public static unsafe void sub_001D5688(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // 1922696 is 0x1D5688, the guest address in this method's name. A true result returns
            // before any frame is built, so nothing below runs.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1922696u, ctx, ram)) return;

            // The 96-byte frame holds full 128-bit copies of r16 to r20 at offsets 16 to 95 and
            // the 64-bit return address at offset 0. The restore at the end reads back exactly
            // these slots.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 80u, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 64u, ctx->GetVec(17));
            // Adding r0 acts as a plain move, so r16 keeps the array object. Saved registers are
            // used here because they must survive the calls in the grow path.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 48u, ctx->GetVec(18));
            // r17 keeps the insert position.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 32u, ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 16u, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29)), ctx->GetU64(31));
            // r4 becomes the current end and r2 the capacity end. When they are equal there is no
            // free slot, and the grow path in the else branch runs.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 4u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 8u));
            bool isFull = ctx->GetU64(4) == ctx->GetU64(2);
            // r18 keeps the pointer to the value being inserted.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if (!isFull) {
                // This handles a value that lives inside the array itself. If value is at or above
                // pos and below end, the shift below moves it up one slot, so the source becomes
                // value+44. For example, with pos 0x1000, end 0x1084 and value 0x102C, the copy
                // reads from 0x1058. In every other case r5 stays equal to value.
                ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(17) ? 1u : 0u);
                bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                if (notBelow) {
                    ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(4) ? 1u : 0u);
                    ctx->SetS32(5, ctx->GetS32(18) + 44);
                    if (ctx->GetU64(2) == 0ul) {
                        ctx->SetU64(5, ctx->GetU64(18));
                    }
                }
                // These lines copy the last element into the free slot at end. Offsets such as
                // 4294967259 are -37 in 32-bit wraparound, so the -37/-44 pair reads the
                // doubleword at end-44. This must happen before the loop, because the loop's first
                // destination is end-44, which would overwrite that element.
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(4)) + 4294967259u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(4)) + 4294967252u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(4)) + 4294967267u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)ctx->GetU32(4)) + 4294967260u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(4)) + 4294967275u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(4)) + 4294967268u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(4)) + 4294967283u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(4)) + 4294967276u);
                // The left/right store pairs write doublewords at end, end+8, end+16 and end+24,
                // and they work at any byte alignment.
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(4)) + 7u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(4)) + 15u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)ctx->GetU32(4)) + 8u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(4)) + 23u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(4)) + 16u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(4)) + 31u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(4)) + 24u);
                // The last 12 bytes are a doubleword at end-12 and a word at end-4. They land at
                // end+32 and end+40.
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(4)) + 4294967291u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(4)) + 4294967284u);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4)) + 4294967292u));
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(4)) + 39u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(4)) + 32u);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(4)) + 40u, ctx->GetU32(3));
                // End is read again; it is still the old value. r3 is the destination cursor and
                // starts at end, and r2 is the source cursor and starts at end-44.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 4u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) - 44);
                // When the position is the old last slot, the extra copy above has already made
                // room and no shift is needed.
                if (ctx->GetU64(2) != ctx->GetU64(17)) {
                    // Each pass steps both cursors down by 44 and then copies r2 to r3. Moving
                    // back to front keeps overlapping slots from being overwritten before they are
                    // read. The loop ends only when r2 equals pos, so pos must be a whole number
                    // of elements below end-44. For example, with begin 0x1000, end 0x1084 and pos
                    // 0x1000, it copies 0x102C to 0x1058, then 0x1000 to 0x102C, and stops.
                    do {
                        ctx->SetS32(3, ctx->GetS32(3) - 44);
                        ctx->SetS32(2, ctx->GetS32(2) - 44);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(2)) + 7u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)ctx->GetU32(2)) + 15u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((int)ctx->GetU32(2)) + 8u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(2)) + 23u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(2)) + 16u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(2)) + 31u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(2)) + 24u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(3)) + 7u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)ctx->GetU32(3)) + 15u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)ctx->GetU32(3)) + 8u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(3)) + 23u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(3)) + 16u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(3)) + 31u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(3)) + 24u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(2)) + 39u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((int)ctx->GetU32(2)) + 32u);
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2)) + 40u));
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(3)) + 39u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((int)ctx->GetU32(3)) + 32u);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3)) + 40u, ctx->GetU32(4));
                    } while (ctx->GetU64(2) != ctx->GetU64(17));
                }
                // The value, read from the possibly adjusted source in r5, is written into the
                // slot at the position. r8 serves only as scratch.
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(5)) + 7u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(5)) + 15u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(5)) + 8u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(5)) + 23u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)ctx->GetU32(5)) + 16u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)ctx->GetU32(5)) + 31u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((int)ctx->GetU32(5)) + 24u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(17)) + 7u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17));
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(17)) + 15u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(17)) + 8u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(17)) + 23u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)ctx->GetU32(17)) + 16u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)ctx->GetU32(17)) + 31u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)ctx->GetU32(17)) + 24u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(5)) + 39u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((int)ctx->GetU32(5)) + 32u);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5)) + 40u));
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(17)) + 39u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((int)ctx->GetU32(17)) + 32u);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17)) + 40u, ctx->GetU32(2));
                // End moves up by one element. The stored end is updated only after all copies, so
                // the reads of +4 above all see the old end.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + 44);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 4u, ctx->GetU32(2));
            } else {
                // The grow path starts from begin. The byte length end minus begin drives the new
                // capacity.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 0u));
                // The 32-bit constant is built in two halves: the upper half is set, then the low
                // half is ORed in.
                ctx->SetS32(3, -1171390464);
                ctx->SetU64(3, ctx->GetU64(3) | 35747ul);
                ctx->SetS32(20, 1);
                // r2 becomes the used byte length, end minus begin.
                ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
                // The signed multiply also fills LO and HI, as the MIPS mult instruction does.
                // Only the low 32 bits go on, shifted right arithmetically by 2.
                long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // r3 is twice r2. r20 becomes 1 when r2 is zero and r3 otherwise. The allocation
                // size and the capacity end both multiply r20 by 44. For example, r2 = 3 gives r20
                // = 6 and 264 bytes.
                ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
                if (ctx->GetU64(2) != 0ul) {
                    ctx->SetU64(20, ctx->GetU64(3));
                }
                bool zeroCount = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(5, 44);
                // r20 is zero only when doubling r2 wraps to 0 in 32 bits. In that case no call is
                // made and r19 is set to 0.
                if (!zeroCount) {
                    // The arguments are r4 = object address + 12, r5 = r20*44 (low 32 bits from
                    // LO), r6 = 4 and r7 = 0. r31 is set to the guest return address, as a MIPS
                    // jal would set it.
                    ctx->SetS32(4, (int)ctx->GetU32(16) + 12);
                    long allocSize = (long)ctx->GetS32(20) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)allocSize;
                    ctx->HI = (ulong)(int)(allocSize >> 32);
                    ctx->SetS32(6, 4);
                    ctx->SetU64(5, ctx->LO);
                    ctx->SetU64(31, 1923152ul);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    // The call's r2 result becomes the new buffer start, held in r19.
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                } else {
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // This copies the prefix from old begin up to pos into the new buffer, front to
                // front. r3 is the source and r2 the destination, both stepping by 44. The loop
                // stops only when r3 equals pos, so pos must lie a whole number of elements above
                // begin. It is skipped when pos equals begin.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 0u));
                bool posAtStart = ctx->GetU64(3) == ctx->GetU64(17);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!posAtStart) {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    do {
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((int)ctx->GetU32(3)) + 7u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(3)) + 15u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(3)) + 8u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(3)) + 23u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(3)) + 16u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(3)) + 31u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((int)ctx->GetU32(3)) + 24u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((int)ctx->GetU32(2)) + 7u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(2)) + 15u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(2)) + 8u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(2)) + 23u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(2)) + 16u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(2)) + 31u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((int)ctx->GetU32(2)) + 24u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((int)ctx->GetU32(3)) + 39u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((int)ctx->GetU32(3)) + 32u);
                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3)) + 40u));
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((int)ctx->GetU32(2)) + 39u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((int)ctx->GetU32(2)) + 32u);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2)) + 40u, ctx->GetU32(6));
                        ctx->SetS32(3, (int)ctx->GetU32(3) + 44);
                        ctx->SetS32(2, (int)ctx->GetU32(2) + 44);
                    } while (ctx->GetU64(3) != ctx->GetU64(4));
                }
                // The value is copied from the original pointer r18 with no adjustment, because
                // the old buffer is not changed until it is released further down.
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(18)) + 7u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)ctx->GetU32(18)) + 15u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((int)ctx->GetU32(18)) + 8u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(18)) + 23u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(18)) + 16u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(18)) + 31u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(18)) + 24u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(2)) + 7u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)ctx->GetU32(2)) + 15u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)ctx->GetU32(2)) + 8u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(2)) + 23u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(2)) + 16u);
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(2)) + 31u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(2)) + 24u);
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(18)) + 39u);
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)ctx->GetU32(18)) + 32u);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18)) + 40u));
                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(2)) + 39u);
                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)ctx->GetU32(2)) + 32u);
                // r5 walks the suffix from pos to the old end, and r2 moves past the newly written
                // slot so the suffix lands one element later than in the old layout.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2)) + 40u, ctx->GetU32(4));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 4u));
                bool posAtEnd = ctx->GetU64(5) == ctx->GetU64(3);
                ctx->SetS32(2, (int)ctx->GetU32(2) + 44);
                // This loop is skipped when inserting at the old end. Otherwise it copies each
                // element from pos up to the old end, in the same 44-byte pattern.
                if (!posAtEnd) {
                    do {
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(5)) + 7u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)ctx->GetU32(5)) + 15u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((int)ctx->GetU32(5)) + 8u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(5)) + 23u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(5)) + 16u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(5)) + 31u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(5)) + 24u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(2)) + 7u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)ctx->GetU32(2)) + 15u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)ctx->GetU32(2)) + 8u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(2)) + 23u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)ctx->GetU32(2)) + 16u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((int)ctx->GetU32(2)) + 31u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((int)ctx->GetU32(2)) + 24u);
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(5)) + 39u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((int)ctx->GetU32(5)) + 32u);
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5)) + 40u));
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)ctx->GetU32(2)) + 39u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((int)ctx->GetU32(2)) + 32u);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2)) + 40u, ctx->GetU32(4));
                        ctx->SetS32(5, (int)ctx->GetU32(5) + 44);
                        ctx->SetS32(2, (int)ctx->GetU32(2) + 44);
                    } while (ctx->GetU64(5) != ctx->GetU64(3));
                }
                // r17 now holds the new end, one slot past the last copied element. r4 keeps the
                // old begin, which is the argument for the release call below.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 0u));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 4u));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
                bool emptyRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!emptyRange) {
                    ctx->SetS32(3, (int)ctx->GetU32(3) + 44);
                    do {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
                        ctx->SetS32(3, (int)ctx->GetU32(3) + 44);
                    } while (ctx->GetU64(2) != 0ul);
                }
                // A zero old begin skips sub_003C0540, so an array that never had a buffer makes
                // no release call. r2 is set to 44 again after the call, because the call may
                // change r2.
                bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 44);
                if (!noOldBuffer) {
                    ctx->SetU64(31, 1923560ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, 44);
                }
                // The object is rewritten with begin set to the new buffer, end set to the new
                // end, and capacity end set to the buffer plus r20*44. For example, buffer 0x2000
                // with r20 = 6 gives a capacity end of 0x2108.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 4u, ctx->GetU32(17));
                long usedSize = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)usedSize;
                ctx->HI = (ulong)(int)(usedSize >> 32);
                ctx->SetS32(3, (int)usedSize);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 0u, ctx->GetU32(19));
                ctx->SetS32(2, (int)ctx->GetU32(3) + ctx->GetS32(19));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16)) + 8u, ctx->GetU32(2));
            }

            // The saved registers are restored from the same offsets used in the prologue. Both
            // paths reach this point, so r16 to r20 and r31 are back to the caller's values.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 80u));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 64u));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 48u));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 32u));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29)) + 16u));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29)) + 0u));
            // The frame is popped before control passes on, returning r29 to its value on entry.
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // Control goes to the dispatcher with the restored r31 as the guest address to
            // continue at.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
