/*
 * Inserts one 60-byte record at a position inside an array described by a three-word header
 * {start, finish, end} held in guest memory. When finish differs from end, the record is added in
 * place: the last record is copied into the free slot past finish, the rest are shifted back one
 * slot, and the new data is copied into the opened slot. Otherwise a new buffer is requested from
 * sub_003C0748. The prefix, the new record and the suffix are copied into it, then an indirect
 * call runs on each old record and the old buffer goes to sub_003C0540. The header is then
 * rewritten. Guest registers follow MIPS conventions, with register 29 as the stack pointer, 31 as
 * the return address and 0 reading as zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// On entry, register 4 points at the header, register 5 at the insertion slot and register 6
    /// at the record to copy in. Every copy writes a fixed value into word 0 of a newly built
    /// record. The in-place overwrites keep the destination's existing word 0, so only bytes 4..59
    /// change there.
    /// </summary>
    public static void sub_001D5E90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, with no
        // frame built and no registers touched.
        if (RuntimeDispatcher.CheckEntry(0x001D5E90, ctx, ram)) return;
        // The 144-byte frame holds registers 16..21 as 128-bit values at offsets 48..128 and
        // register 31 at offset 32. Offsets 0 and 16 are scratch slots for the word-0 saves
        // further down.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // Register 16 keeps the source record pointer across both paths and across the calls in
        // the grow path.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        // Register 18 keeps the header address: start at +0, finish at +4 and end of storage at
        // +8.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        // The return address must be saved because the grow path overwrites register 31 before
        // each call it makes.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Register 4 gets the current finish and register 2 the end of storage. Equal values mean
        // the buffer is full and control goes to the grow path.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Spare capacity exists here, so no allocation is needed and the array grows by one slot
        // in place.
        if (!(ctx->GetU64(4) == ctx->GetU64(2)))
        {
            // This picks where to read the new data from once the shift is done. A source at or
            // after the position and below finish is itself moved back 60 bytes, so register 8
            // becomes source+60. For example, with position 0x1000, finish 0x10B4 and source
            // 0x103C, register 8 becomes 0x1078. A source before the position, or at or past
            // finish, is read unchanged.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(4) ? 1 : 0));
                ctx->SetS32(8, ctx->GetS32(16) + 60);
                if (ctx->GetU64(2) == 0ul) ctx->SetU64(8, ctx->GetU64(16));
            }

            // Word 0 of the record built at finish is set to the fixed value 0x004B0000+32704
            // rather than copied from the old last record.
            ctx->SetS32(2, unchecked((int)0x004B0000));
            ctx->SetS32(5, ctx->GetS32(4) + -60);
            ctx->SetS32(2, ctx->GetS32(2) + 32704);
            ctx->SetS32(6, ctx->GetS32(4) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            // Register 7 counts 2, 1, 0 and the loop stops once it reaches -1 (register 9), which
            // copies exactly three words at offsets 16, 20 and 24.
            ctx->SetS32(7, 2);
            ctx->SetS32(3, ctx->GetS32(4) + -44);
            ctx->SetS32(9, -1);
            // The words at offsets 4, 8 and 12 go through FPU registers, but only as raw bits, so
            // no float conversion touches the values.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 4u)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 8u)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 12u)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(0));
            for (;;)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                if (ctx->GetU64(7) == ctx->GetU64(9))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                    break;
                }
                ctx->SetS32(6, ctx->GetS32(6) + 4);
            }

            // The remaining words at offsets 28..56 finish the 60-byte copy of the last record
            // into the slot at the old finish.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 28u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 36u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 40u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 44u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 48u)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 52u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 56u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(3));
            // Finish is reread from the header. Register 3 walks back from the old last record
            // while register 4 walks back from the old finish.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            ctx->SetS32(3, ctx->GetS32(2) + -60);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // When the old last record is the insertion position itself, nothing lies between them
            // and the backward shift is skipped.
            if (!(ctx->GetU64(3) == ctx->GetU64(17)))
            {
                for (;;)
                {
                    // Both pointers step back before copying, so each pass moves the record at
                    // register 3 into the slot 60 bytes above it. With position 0x1000 and finish
                    // 0x10B4, the passes copy 0x103C to 0x1078 and then 0x1000 to 0x103C, and the
                    // second pass stops the loop.
                    ctx->SetS32(4, ctx->GetS32(4) + -60);
                    ctx->SetS32(3, ctx->GetS32(3) + -60);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    // The destination's word 0 is parked at sp+0 so that it can be put back after
                    // the bulk copy overwrites it.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    // Paired left/right doubleword loads and stores move bytes 0..55 as seven
                    // 64-bit pieces and work even when the addresses are not 8-byte aligned.
                    // Registers 2, 5, 6 and 7 are reused as carriers.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + 0u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(3) + 15u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(3) + 8u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 23u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(3) + 16u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 31u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(3) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(4) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(4) + 0u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(4) + 15u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(4) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(4) + 23u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(4) + 16u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(4) + 31u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(4) + 24u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 39u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + 32u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(3) + 47u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(3) + 40u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 55u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(3) + 48u));
                    // The 60-byte length leaves one 32-bit word at offset 56 that is copied on its
                    // own.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 56u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(4) + 39u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(4) + 32u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(4) + 47u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(4) + 40u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(4) + 55u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(4) + 48u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(7));
                    // Restoring the saved word 0 means the shift never changes word 0 of any slot.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                    // The exit test is taken before the final store. The loop therefore ends right
                    // after the record at the insertion position has been moved up one slot.
                    var e_1 = ctx->GetU64(3) != ctx->GetU64(17);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    if (!e_1) break;
                }

            }

            // Word 0 of the insertion slot is saved at sp+16, so only bytes 4..59 of that slot
            // receive the new data.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            // The copy reads from register 8, which holds the source address adjusted for overlap
            // earlier, not from register 16.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(8) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(8) + 0u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(8) + 15u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(8) + 8u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(8) + 23u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(8) + 16u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(8) + 31u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(8) + 24u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(17) + 0u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(17) + 15u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(17) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(17) + 23u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(17) + 16u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(17) + 31u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(17) + 24u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(8) + 39u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(8) + 32u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(8) + 47u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(8) + 40u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(8) + 55u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(8) + 48u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 56u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 39u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(17) + 32u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(17) + 47u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(17) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(17) + 55u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(17) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            // Finish is reread and moved one 60-byte slot forward, which completes the in-place
            // insert.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            ctx->SetS32(2, ctx->GetS32(2) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
        }
        else
        {
            // Register 2 gets start and register 5 was set to zero. A count of 1 in register 21 is
            // the fallback used when the computed size below is zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            // The 32-bit constant is built in two halves: the upper part is loaded first and the
            // low 16 bits are merged in with an OR.
            ctx->SetS32(3, -286392320);
            ctx->SetU64(3, ctx->GetU64(3) | 0xEEEFul);
            ctx->SetS32(21, 1);
            // This is the byte span from start to finish, which is the full extent of the array in
            // this path.
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            {
                // The 32x32 multiply leaves the low word in LO and register 2 and the high word in
                // HI. Only the low 32 bits go on to the shift.
                long p_2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)unchecked((int)p_2);
                ctx->HI = (ulong)unchecked((int)(p_2 >> 32));
                ctx->SetS32(2, (int)p_2);
            }

            // The shifted product n is doubled into register 3. If n is nonzero it replaces the 1
            // in register 21, so n = 3 gives 6, while n = 0 keeps 1.
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0ul) ctx->SetU64(21, ctx->GetU64(3));
            // Register 21 times 60 is formed in LO and becomes the byte count passed to the
            // allocator, so 6 gives 360.
            ctx->SetS32(4, 60);
            if (!(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, unchecked((int)0x004B0000));
                {
                    long p_3 = (long)ctx->GetS32(21) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)unchecked((int)p_3);
                    ctx->HI = (ulong)unchecked((int)(p_3 >> 32));
                }

                // Registers 5 and 8 receive two addresses near 0x004B0000, registers 6 and 7 are
                // zeroed and register 9 is set to 209. All of these are passed to sub_003C0748
                // with the byte count from LO in register 4.
                ctx->SetS32(8, unchecked((int)0x004B0000));
                ctx->SetS32(5, ctx->GetS32(5) + 19088);
                ctx->SetS32(8, ctx->GetS32(8) + 19096);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                // Register 31 holds the continuation address while the callee runs. The real
                // return address was already stored at sp+32.
                ctx->SetU64(31, 0x001D60FCu);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                // The value returned in register 2 becomes the new start, register 20, which is
                // kept across the copy loops and the later calls.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // The old start is reread because the call may have changed register 4. Register 10 is
            // set to point at word 4 of the source record, for use after the prefix copy.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(12, unchecked((int)0x004B0000));
            ctx->SetS32(10, ctx->GetS32(16) + 16);
            // When the position equals start there is no prefix, and the new record goes first in
            // the new buffer.
            if (!(ctx->GetU64(4) == ctx->GetU64(17)))
            {
                ctx->SetS32(11, ctx->GetS32(12) + 32704);
                ctx->SetS32(8, -1);
                ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                for (;;)
                {
                    // Each prefix record is built in the new buffer with the fixed word 0, then
                    // bytes 4..59 are copied from the old record.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(11));
                    ctx->SetS32(6, ctx->GetS32(5) + 16);
                    ctx->SetS32(7, 2);
                    ctx->SetS32(3, ctx->GetS32(4) + 16);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4u)); // lwc1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 8u)); // lwc1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 12u)); // lwc1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(0));
                    for (;;)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                        ctx->SetS32(7, ctx->GetS32(7) + -1);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        if (ctx->GetU64(7) == ctx->GetU64(8))
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 4);
                            break;
                        }
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 28u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 32u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 36u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 40u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 40u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 44u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44u, ctx->GetU32(2));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 48u)); // lwc1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 52u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 56u));
                    // Both cursors advance 60 bytes per record, and the test against the position
                    // (register 9) ends the loop once the last record before it has been copied.
                    ctx->SetS32(4, ctx->GetS32(4) + 60);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(3));
                    var n_1 = ctx->GetU64(4) != ctx->GetU64(9);
                    ctx->SetS32(5, ctx->GetS32(5) + 60);
                    if (!n_1) break;
                }

            }

            // Register 7 keeps the slot of the new record, and it is used later to locate the slot
            // after it.
            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(12) + 32704);
            ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(2) + 16);
            ctx->SetU64(3, ctx->GetU64(10) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            // The data is read straight from register 16 with no overlap adjustment, because the
            // old buffer stays untouched until all copies are done.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4u)); // lwc1
            ctx->SetS32(8, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 8u)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 12u)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
            for (;;)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                if (ctx->GetU64(5) == ctx->GetU64(8))
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    break;
                }
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 28u));
            // Register 5 is set to the insertion position in the old buffer, where the suffix copy
            // begins.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 36u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 36u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 40u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 40u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 44u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 44u, ctx->GetU32(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 48u)); // lwc1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 48u, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 52u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 52u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 56u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 56u, ctx->GetU32(3));
            // Register 3 gets the old finish. Register 4 starts one slot past the new record and
            // ends as the new finish.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            ctx->SetS32(4, ctx->GetS32(7) + 60);
            // When the position equals the old finish there is no suffix, and register 4 stays
            // just past the new record.
            if (!(ctx->GetU64(5) == ctx->GetU64(3)))
            {
                ctx->SetS32(2, unchecked((int)0x004B0000));
                ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(10, ctx->GetS32(2) + 32704);
                ctx->SetS32(8, -1);
                for (;;)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(10));
                    ctx->SetS32(6, ctx->GetS32(4) + 16);
                    ctx->SetS32(7, 2);
                    ctx->SetS32(3, ctx->GetS32(5) + 16);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 4u)); // lwc1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 8u)); // lwc1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 12u)); // lwc1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(0));
                    for (;;)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                        ctx->SetS32(7, ctx->GetS32(7) + -1);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        if (ctx->GetU64(7) == ctx->GetU64(8))
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 4);
                            break;
                        }
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 28u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 32u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 36u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 40u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 44u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(2));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 48u)); // lwc1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 52u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 56u));
                    ctx->SetS32(5, ctx->GetS32(5) + 60);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(3));
                    var s_2 = ctx->GetU64(5) != ctx->GetU64(9);
                    ctx->SetS32(4, ctx->GetS32(4) + 60);
                    if (!s_2) break;
                }

            }

            // The old start and finish are reread from the header, which has not been changed yet.
            // Register 19 keeps the new finish across the coming calls.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // For each old record, word 0 is read as a table pointer. The target is the word
                // at table+12. Register 4 is the record address plus the signed 16-bit value at
                // table+8, and register 5 is 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                for (;;)
                {
                    ctx->SetS32(5, 2);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
                    uint f_1 = (uint)ctx->GetU32(3);
                    ctx->SetU64(31, 0x001D6324u);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(f_1, ctx, ram);
                    // The walk goes forward 60 bytes at a time and stops once the cursor is no
                    // longer below the old finish. It does not run at all when the old array was
                    // empty.
                    ctx->SetS32(16, ctx->GetS32(16) + 60);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                }

            }

            // The old start is passed to sub_003C0540 only when it is nonzero. Register 2 is set
            // to 60 again after the call because the callee may change it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            ctx->SetS32(2, 60);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x001D6348u);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 60);
            }

            // The header is rewritten in this order: finish, start, then end of storage. Finish is
            // the new finish.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(19));
            {
                // The new capacity in bytes is register 21 times 60, so the end of storage is the
                // new start plus 360 when the count is 6.
                long p_8 = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)unchecked((int)p_8);
                ctx->HI = (ulong)unchecked((int)(p_8 >> 32));
                ctx->SetS32(3, (int)p_8);
            }

            // The new buffer from sub_003C0748 becomes the array's start.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(20));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        }

        // Registers 16..21 and the return address are reloaded from the same frame offsets used at
        // entry before the frame is popped.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u))); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u))); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Control goes back through the dispatcher with the restored return address instead of a
        // plain return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
