/*
 * Inserts one 88-byte record into a growable array whose header stores begin, end and capacity-end
 * pointers, working on guest RAM through MIPS-style registers in CpuContext. When a spare slot
 * exists, it builds a new last record from the current last one and shifts the records from the
 * insert position up by one slot, walking backward. It then assigns the value into the freed slot
 * and advances end. When the array is full, it allocates a larger buffer and copies the records
 * before the position, the new value and the records after it. It then passes the old begin to
 * sub_003C0540 when that pointer is nonzero and installs the new begin, end and capacity end.
 * Fresh slots have their +16 member set up by sub_00262B80 then sub_00262DC0, while occupied slots
 * are overwritten through sub_00262D98.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0023F968(CpuContext* ctx, byte* ram)
        {
                // When the dispatcher reports it handled this entry address, return at once; no
                // frame has been pushed yet, so nothing needs unwinding.
                if (RuntimeDispatcher.CheckEntry(0x0023F968, ctx, ram)) return;

                // Opens a 176-byte frame: r16–r23 and r30 are saved as 128-bit values at offsets
                // 32–160 and r31 as 64 bits at 16, leaving the words at 0 and 4 as scratch for the
                // grow path.
                ctx->SetS32(29, ctx->GetS32(29) + -176);
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(20));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(21));
                // Arguments arrive in r4 (header), r5 (insert position) and r6 (source record) and
                // are moved, by adding r0 which is always zero, into r22, r21 and r20 so they
                // survive the helper calls.
                ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(22));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(16));
                ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(17));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(18));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(19));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(23));
                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(30));
                Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
                // Header word 0 is begin, word 4 is end, word 8 is capacity end; r8 = end and r2 =
                // capacity end, and equality means no spare slot, sending control to the grow
                // branch.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 8)));
                var predTaken0 = (ctx->GetU64(8) == ctx->GetU64(2)) ? 1 : 0;
                ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
                if (predTaken0 == 0)
                {
                    // Pick where the value is read from. If the source lies at or after pos and
                    // before end, it is one of the records about to move up 88 bytes, so r18
                    // becomes source+88, where its contents will sit after the shift. Example:
                    // inserting at P a value stored at P reads from P+88.
                    ctx->SetU64(2, ((ctx->GetU64(20) < ctx->GetU64(21)) ? 1UL : 0UL));
                    var predTaken1 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                    ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                    if (predTaken1 != 0)
                    {
                        ctx->SetU64(2, ((ctx->GetU64(20) < ctx->GetU64(8)) ? 1UL : 0UL));
                        ctx->SetS32(18, (ctx->GetS32(20) + 88));
                        if (ctx->GetU64(2) == 0) { ctx->SetU64(18, ctx->GetU64(20)); }
                    }
                    // Build a record in the unused slot at end from the one at end−88: copy the
                    // words at 0, 4 and 12 and the halfwords at 8 and 10, then call sub_00262B80
                    // with r4=end+16, r5=end+24, r6=64 and sub_00262DC0 with r5=end−72 and r6=−1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) - 88u)));
                    ctx->SetS32(7, ctx->GetS32(8) + -88);
                    ctx->SetS32(16, ctx->GetS32(8) + 16);
                    ctx->SetS32(17, ctx->GetS32(8) + -72);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8)), (uint)ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(8) + 24);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 64);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4)));
                    ctx->SetS32(19, ctx->GetS32(21) + 16);
                    ctx->SetS32(20, ctx->GetS32(18) + 16);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + 4), (uint)ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 8)));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(8) + 8), (ushort)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 10)));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(8) + 10), (ushort)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 12)));
                    // r31 is loaded with the guest return address before each call, as a MIPS jal
                    // would leave it for the callee.
                    ctx->SetU64(31, 0x0023FA10);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + 12), (uint)ctx->GetU32(2));
                    sub_00262B80(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0023FA20);
                    ctx->SetS32(6, -1);
                    sub_00262DC0(ctx, ram);
                    // End has not been advanced yet, so this re-read gives the same value; r16 =
                    // end−88 is the last old record, and the shift loop is skipped when pos is
                    // that record.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                    ctx->SetS32(16, ctx->GetS32(2) + -88);
                    var predTaken2 = (ctx->GetU64(16) == ctx->GetU64(21)) ? 1 : 0;
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    if (predTaken2 == 0)
                    {
                        // Backward shift: each pass copies record r16 into the slot 88 bytes above
                        // it and calls sub_00262D98 on their +16 members, stopping once the source
                        // equals pos. Example with end = P+264: after the end slot is built from
                        // P+176, it copies P+88→P+176, then P→P+88. The stop test is equality, so
                        // pos must be a record boundary below end−88.
                        ctx->SetS32(16, ctx->GetS32(16) + -88);
                        bool predTaken3;
                        do {
                        ctx->SetS32(17, ctx->GetS32(17) + -88);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(4, ctx->GetS32(17) + 16);
                        ctx->SetS32(5, ctx->GetS32(16) + 16);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), (uint)ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4), (uint)ctx->GetU32(2));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 8)));
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17) + 8), (ushort)ctx->GetU32(3));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 10)));
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17) + 10), (ushort)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12)));
                        ctx->SetU64(31, 0x0023FA70);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12), (uint)ctx->GetU32(3));
                        sub_00262D98(ctx, ram);
                        predTaken3 = ctx->GetU64(16) != ctx->GetU64(21);
                        ctx->SetS32(16, ctx->GetS32(16) + -88);
                        } while (predTaken3);
                    }
                    // Assign the chosen source r18 into the slot at pos; the scalars are copied
                    // directly and sub_00262D98 gets r4 = pos+16 (r19) and r5 = r18+16 (r20, set
                    // before the calls).
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21)), (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 4), (uint)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 8)));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(21) + 8), (ushort)ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 10)));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(21) + 10), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                    ctx->SetU64(31, 0x0023FAAC);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 12), (uint)ctx->GetU32(3));
                    sub_00262D98(ctx, ram);
                    // Only after all copies is end advanced by one record.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                    ctx->SetS32(2, ctx->GetS32(2) + 88);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 4), (uint)ctx->GetU32(2));
                }
                else
                {
                    // Grow branch: r2 becomes end − begin in bytes, r3 is built from a high half
                    // and OR-ed low bits, and the signed 64-bit product is left in LO/HI as a MIPS
                    // mult would.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22))));
                    ctx->SetS32(3, -1171390464);
                    ctx->SetU64(3, ctx->GetU64(3) | 35747);
                    ctx->SetS32(4, 1);
                    ctx->SetS32(2, (ctx->GetS32(8) - ctx->GetS32(2)));
                    long product = (long)ctx->GetS32(2) * ctx->GetS32(3);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(2, (int)product);
                    // The low 32 bits are shifted right arithmetically by 3 to give n, and r3 =
                    // 2n.
                    ctx->SetS32(2, (ctx->GetS32(2) >> 3));
                    ctx->SetS32(3, ((int)ctx->GetU32(2) << 1));
                    // The new capacity r4 is 2n when n is nonzero and stays at the 1 set above
                    // when n is zero; it is parked at sp+0 because r4 is reused for arguments.
                    if (ctx->GetU64(2) != 0) { ctx->SetU64(4, ctx->GetU64(3)); }
                    var predTaken6 = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0;
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (uint)ctx->GetU32(4));
                    // A zero capacity skips allocation and leaves the new buffer pointer r30 at
                    // zero.
                    if (predTaken6 == 0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                        ctx->SetS32(5, 88);
                        ctx->SetS32(4, ctx->GetS32(22) + 12);
                        ctx->SetS32(6, 4);
                        // Allocation call with r4 = header+12, r5 = capacity×88 bytes, r6 = 4 and
                        // r7 = 0 (r0+r0); the result in r2 becomes the new buffer r30. Example:
                        // capacity 6 asks for 528 bytes.
                        long allocSize = (long)ctx->GetS32(2) * ctx->GetS32(5);
                        ctx->LO = (ulong)(int)allocSize;
                        ctx->HI = (ulong)(int)(allocSize >> 32);
                        ctx->SetU64(5, ctx->LO);
                        ctx->SetU64(31, 0x0023FB08);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001249B0(ctx, ram);
                        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                    } else {
                        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    // source+16 is saved at sp+4 because r3 is clobbered by the helpers and is
                    // needed again after the prefix copy.
                    ctx->SetS32(3, ctx->GetS32(20) + 16);
                    ctx->SetU64(23, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
                    var predTaken8 = (ctx->GetU64(18) == ctx->GetU64(21)) ? 1 : 0;
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), (uint)ctx->GetU32(3));
                    // Copy the records from begin up to pos into the new buffer, with r18 walking
                    // the old records and r19 the new slots, building each slot with sub_00262B80
                    // then sub_00262DC0. The next source word is read at the loop bottom, after
                    // the exit test, so no read happens at pos.
                    if (predTaken8 == 0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        for (;;)
                        {
                            ctx->SetS32(16, ctx->GetS32(19) + 16);
                            ctx->SetS32(5, ctx->GetS32(19) + 24);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19)), (uint)ctx->GetU32(2));
                            ctx->SetS32(6, 64);
                            ctx->SetS32(17, ctx->GetS32(18) + 16);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4), (uint)ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 8)));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(19) + 8), (ushort)ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 10)));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(19) + 10), (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                            ctx->SetS32(18, ctx->GetS32(18) + 88);
                            ctx->SetU64(31, 0x0023FB70);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 12), (uint)ctx->GetU32(3));
                            sub_00262B80(ctx, ram);
                            ctx->SetS32(19, ctx->GetS32(19) + 88);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0023FB84);
                            ctx->SetS32(6, -1);
                            sub_00262DC0(ctx, ram);
                            if (ctx->GetU64(18) == ctx->GetU64(23)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                        }
                    }
                    // Build the inserted record at r19 straight from the source r20, since the old
                    // buffer is left unchanged; r19 then moves one slot on and r18 restarts at
                    // pos.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20))));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(7) + 16);
                    ctx->SetS32(5, ctx->GetS32(7) + 24);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)), (uint)ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 64);
                    ctx->SetS32(19, ctx->GetS32(7) + 88);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4)));
                    ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4), (uint)ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 8)));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(7) + 8), (ushort)ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 10)));
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(7) + 10), (ushort)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 12)));
                    ctx->SetU64(31, 0x0023FBD4);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 12), (uint)ctx->GetU32(2));
                    sub_00262B80(ctx, ram);
                    // r5 reloads source+16 from sp+4 for the fill call.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0023FBE4);
                    ctx->SetS32(6, -1);
                    sub_00262DC0(ctx, ram);
                    // Copy the records from pos to end after the inserted record with the same
                    // per-record steps; when pos equals end nothing is copied.
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                    if (ctx->GetU64(18) != ctx->GetU64(20))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                        for (;;)
                        {
                            ctx->SetS32(16, ctx->GetS32(19) + 16);
                            ctx->SetS32(5, ctx->GetS32(19) + 24);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19)), (uint)ctx->GetU32(2));
                            ctx->SetS32(6, 64);
                            ctx->SetS32(17, ctx->GetS32(18) + 16);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4), (uint)ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 8)));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(19) + 8), (ushort)ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 10)));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(19) + 10), (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                            ctx->SetS32(18, ctx->GetS32(18) + 88);
                            ctx->SetU64(31, 0x0023FC38);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 12), (uint)ctx->GetU32(3));
                            sub_00262B80(ctx, ram);
                            ctx->SetS32(19, ctx->GetS32(19) + 88);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0023FC4C);
                            ctx->SetS32(6, -1);
                            sub_00262DC0(ctx, ram);
                            if (ctx->GetU64(18) == ctx->GetU64(20)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                        }
                    }
                    // r4 keeps the old begin for the release call and r16 keeps the new end. The
                    // loop that follows steps r3 from begin+88 in 88-byte increments until it is
                    // no longer below end, reading and writing no memory and changing only r2 and
                    // r3.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22))));
                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
                    var predTaken12 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    if (predTaken12 == 0)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 88);
                        for (;;)
                        {
                            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
                            var predTaken13 = (ctx->GetU64(2) != 0) ? 1 : 0;
                            ctx->SetS32(3, ctx->GetS32(3) + 88);
                            if (predTaken13 == 0) break;
                        }
                    }
                    // sub_003C0540 is called with r4 = old begin only when that pointer is
                    // nonzero; on both paths the header's end word is then set to the new end.
                    var predTaken14 = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0;
                    if (predTaken14 != 0)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 4), (uint)ctx->GetU32(16));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0023FC98);
                        sub_003C0540(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 4), (uint)ctx->GetU32(16));
                    }
                    ctx->SetS32(2, 88);
                    // Capacity is read back from sp+0. The header then takes the new buffer as
                    // begin and begin + capacity×88 as capacity end; for example, capacity 6 on a
                    // buffer at B gives B+528.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22)), (uint)ctx->GetU32(30));
                    long capacityBytes = (long)ctx->GetS32(3) * ctx->GetS32(2);
                    ctx->LO = (ulong)(int)capacityBytes;
                    ctx->HI = (ulong)(int)(capacityBytes >> 32);
                    ctx->SetS32(3, (int)capacityBytes);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(30));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 8), (uint)ctx->GetU32(2));
                }
                // Restore the saved registers from the offsets used at entry, then pop the
                // 176-byte frame.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(29, ctx->GetS32(29) + 176);
                // Control returns through the dispatcher using the restored r31 rather than a
                // native return.
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
