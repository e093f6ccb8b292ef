/*
 * Replaces the contents of one array of 88-byte records with a copy of another's. Each array is
 * described by three words: begin at +0, end at +4 and capacity end at +8. The destination address
 * arrives in register 4, the source in register 5, and the destination comes back in register 2.
 * If the source count exceeds the destination capacity, storage is obtained through sub_001249B0,
 * every source record is built into it, and the old begin goes to sub_003C0540. Otherwise existing
 * records are overwritten through sub_00262D98, and extra records are built through sub_00262B80
 * and sub_00262DC0.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 serves as the stack pointer and 31 as the return address. Register 0 reads as
    /// zero, so "x + reg0" is a plain copy and a comparison with reg0 is a zero test.
    /// </summary>
    public static unsafe void sub_0023FCE8(CpuContext* ctx, byte* ram)
    {
        // 2358504 equals 0x0023FCE8, the address in the method's name. When CheckEntry returns
        // true, the method returns before building its frame, so this code changes no register and
        // no memory.
        if (RuntimeDispatcher.CheckEntry(2358504u, ctx, ram)) return;

        // Opens a 176-byte frame. Offsets 16 to 160 hold saved registers, and offset 0 later holds
        // the source record count.
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + -176));
        // Registers 21 and 23 are saved before the lines below overwrite them with the two array
        // addresses. Reordering these steps would lose the caller's values.
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(23));
        // Register 21 keeps the destination array address across every call below.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160u)), ctx->GetVec(16));
        // Register 23 holds the source array address until the reallocation path reuses it for the
        // new storage start.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128u)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96u)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(30));
        // Assigning an array to itself skips all work and returns the destination unchanged.
        bool cond_260 = ctx->GetU64(23) == ctx->GetU64(21);
        // Register 31 is stored as 64 bits, while the other saved registers are stored as full
        // 128-bit values.
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u)), ctx->GetU64(31));
        if (!cond_260)
        {
            // Register 22 becomes the source end and register 20 the source begin. Both are saved
            // registers, so they stay valid across the calls below.
            ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(23) + 4u)))));
            // After the OR below, register 6 holds 0xBA2E8BA3, and 11 × 0xBA2E8BA3 = 8·2^32 + 1.
            // So the low word of its product with a multiple of 11 is the quotient by 11, and the
            // shift by 3 then divides by 8. Example: a byte span of 264 gives a low word of 24,
            // and 24 >> 3 = 3 records.
            ctx->SetS32(6, unchecked((int)0xBA2E0000u));
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(23)))));
            ctx->SetU64(6, ctx->GetU64(6) | 35747ul);
            // Register 2 gets the destination capacity end and register 4 the destination begin.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 8u)))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21)))));
            // Source span in bytes: end minus begin.
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(22) - ctx->GetS32(20))));
            long mult_300 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(6));
            ctx->LO = (ulong)(int)(mult_300);
            ctx->HI = (ulong)(int)(mult_300 >> 32);
            // Only the low 32 bits of the product are kept. HI and LO are also set as the multiply
            // leaves them.
            ctx->SetS32(3, (int)mult_300);
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(4))));
            long mult_260 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(6));
            ctx->LO = (ulong)(int)(mult_260);
            ctx->HI = (ulong)(int)(mult_260 >> 32);
            ctx->SetS32(2, (int)mult_260);
            // After these shifts, register 3 holds n, the source record count, and register 2
            // holds the destination capacity in records.
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) >> 3)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 3)));
            // An unsigned test of capacity < n picks reallocation when true; otherwise the
            // existing storage is reused.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            bool cond_364 = ctx->GetU64(2) == ctx->GetU64(0);
            // n goes to stack offset 0 because the calls below clobber temporary registers. Every
            // path rebuilds the end pointer from this slot.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29)), unchecked((uint)ctx->GetU32(3)));
            if (!cond_364)
            {
                // When n is 0, the allocation call is skipped and the new storage start is zero.
                // The copy loop is then skipped too, since source begin equals end.
                bool cond_384 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)88u));
                if (!cond_384)
                {
                    // Arguments: register 4 = destination + 12, register 5 = n × 88, register 6 =
                    // 4, register 7 = 0.
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(21) + 12)));
                    long mult_2A0 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(5));
                    ctx->LO = (ulong)(int)(mult_2A0);
                    ctx->HI = (ulong)(int)(mult_2A0 >> 32);
                    ctx->SetS32(6, unchecked((int)0x4u));
                    // Register 5 takes the low word of n × 88 from LO, the byte size passed to the
                    // call.
                    ctx->SetU64(5, ctx->LO);
                    // Each value put in register 31 before a call lies a short distance above the
                    // entry address 2358504, so it marks a point inside this routine.
                    ctx->SetU64(31, 2358652ul);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    // The result in register 2 becomes the new storage start in register 23. The
                    // source address held there is no longer needed, since source begin and end
                    // are already in registers 20 and 22.
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                }

                // Register 30 = source end, the loop limit. Register 19 = source cursor, and
                // register 18 = destination cursor from the new start.
                ctx->SetU64(30, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
                bool cond_124C = ctx->GetU64(20) == ctx->GetU64(22);
                ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                if (!cond_124C)
                {
                    // Word 0 of the first source record is read ahead; the loop reads the next one
                    // at its bottom.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(19)))));
                    while (true)
                    {
                        // Builds one record. Bytes 0 to 15 are copied as two words, two halfwords
                        // and a word. Then sub_00262B80 gets (dst+16, dst+24, 64) and sub_00262DC0
                        // gets (dst+16, src+16, -1).
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(18) + 16)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(18) + 24)));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(18)), unchecked((uint)ctx->GetU32(2)));
                        ctx->SetS32(6, unchecked((int)64u));
                        // Register 17 = src+16 is computed before the source cursor moves on by
                        // 88. Registers 16 and 17 survive the first call and serve as arguments of
                        // the second.
                        ctx->SetS32(17, unchecked((int)(ctx->GetS32(19) + 16)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 4u)))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4u)), unchecked((uint)ctx->GetU32(2)));
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 8u))));
                        Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8u)), unchecked((ushort)ctx->GetU32(3)));
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 10u))));
                        Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 10u)), unchecked((ushort)ctx->GetU32(2)));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 12u)))));
                        ctx->SetS32(19, unchecked((int)(ctx->GetS32(19) + 88)));
                        ctx->SetU64(31, 2358752ul);
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 12u)), unchecked((uint)ctx->GetU32(3)));
                        sub_00262B80(ctx, ram);
                        // The destination cursor advances after the first call, because register
                        // 16 already holds the old +16 address.
                        ctx->SetS32(18, unchecked((int)(ctx->GetS32(18) + 88)));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2358772ul);
                        ctx->SetS32(6, unchecked((int)0xFFFFFFFFu));
                        sub_00262DC0(ctx, ram);
                        // Stops once the source cursor, already advanced by 88, reaches the source
                        // end.
                        if (ctx->GetU64(19) == ctx->GetU64(30)) break;
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(19)))));
                    }
                }

                // The old begin and end are reloaded from the destination array because the loop's
                // calls may have overwritten registers 3 and 4.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21)))));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 4u)))));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21)))));
                }
                else
                {
                    // Steps register 3 through the old records 88 bytes at a time until it is no
                    // longer below the old end. Only registers 2 and 3 change; no call or memory
                    // access happens.
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 88)));
                    bool cond_loop;
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                        cond_loop = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 88)));
                    } while (cond_loop);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21)))));
                }

                // sub_003C0540 receives the old begin in register 4 only when it is non-zero.
                // Either way, the new storage start is then stored as begin.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(21)), unchecked((uint)ctx->GetU32(23)));
                }
                else
                {
                    ctx->SetU64(31, 2358852ul);
                    sub_003C0540(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(21)), unchecked((uint)ctx->GetU32(23)));
                }

                // Capacity end = new begin + n × 88, using n reloaded from the stack. Example: n =
                // 3 gives begin + 264.
                ctx->SetS32(2, unchecked((int)88u));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29)))));
                long mult_3A0 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(2));
                ctx->LO = (ulong)(int)(mult_3A0);
                ctx->HI = (ulong)(int)(mult_3A0 >> 32);
                ctx->SetS32(3, (int)mult_3A0);
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(23))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 8u)), unchecked((uint)ctx->GetU32(2)));
                // Register 4 carries n to the end-pointer update shared by all paths.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29)))));
            }
            else
            {
                // Capacity suffices. Register 3 becomes the current destination span, converted
                // with register 6, which still holds the constant since no call has run.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 4u)))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29)))));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) - ctx->GetS32(4))));
                long mult_1450 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(6));
                ctx->LO = (ulong)(int)(mult_1450);
                ctx->HI = (ulong)(int)(mult_1450 >> 32);
                ctx->SetS32(2, (int)mult_1450);
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 3)));
                // The test current size < n chooses between two paths. True: overwrite existing
                // records, then build the extras. False: overwrite n records and drop the rest.
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL);
                bool cond_1484 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 18 = source begin + current destination span, the end of the source
                // records that overwrite existing ones. Example: with 2 existing records and n =
                // 5, this is source begin + 176.
                ctx->SetS32(18, unchecked((int)(ctx->GetS32(20) + ctx->GetS32(3))));
                if (!cond_1484)
                {
                    // Register 17 walks the destination from its begin, and register 16 walks the
                    // source from its begin.
                    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                    bool cond_14B8 = ctx->GetU64(20) == ctx->GetU64(18);
                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!cond_14B8)
                    {
                        bool cond_loop;
                        do
                        {
                            // Overwrites one record. Bytes 0 to 15 are copied directly, then
                            // sub_00262D98 gets (dst+16, src+16). Unlike building a record, no
                            // sub_00262B80 call comes first.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)))));
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + 16)));
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(16) + 16)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)), unchecked((uint)ctx->GetU32(3)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4u)))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4u)), unchecked((uint)ctx->GetU32(2)));
                            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 8u))));
                            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 8u)), unchecked((ushort)ctx->GetU32(3)));
                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 10u))));
                            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 10u)), unchecked((ushort)ctx->GetU32(2)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)))));
                            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 88)));
                            ctx->SetU64(31, 2358984ul);
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 12u)), unchecked((uint)ctx->GetU32(3)));
                            sub_00262D98(ctx, ram);
                            // The exit test uses the advanced source cursor before the destination
                            // cursor moves.
                            cond_loop = ctx->GetU64(16) != ctx->GetU64(18);
                            ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 88)));
                        } while (cond_loop);
                    }

                    // Source records past the overwritten ones are built starting at the current
                    // destination end. Register 18 = source begin + (destination end − destination
                    // begin), and register 20 = source end.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 4u)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21)))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(23)))));
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
                    ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(23) + 4u)))));
                    ctx->SetS32(18, unchecked((int)(ctx->GetS32(4) + ctx->GetS32(2))));
                    bool cond_548C = ctx->GetU64(18) == ctx->GetU64(20);
                    // n is read here for the case where nothing is built. The loop's calls clobber
                    // register 4, so it is read again after the loop.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29)))));
                    if (!cond_548C)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(18)))));
                        while (true)
                        {
                            // Same per-record build as the reallocation loop, with register 19 as
                            // the destination cursor and 18 as the source cursor.
                            ctx->SetS32(16, unchecked((int)(ctx->GetS32(19) + 16)));
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 24)));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(19)), unchecked((uint)ctx->GetU32(2)));
                            ctx->SetS32(6, unchecked((int)64u));
                            ctx->SetS32(17, unchecked((int)(ctx->GetS32(18) + 16)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 4u)))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 4u)), unchecked((uint)ctx->GetU32(2)));
                            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8u))));
                            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 8u)), unchecked((ushort)ctx->GetU32(3)));
                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 10u))));
                            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 10u)), unchecked((ushort)ctx->GetU32(2)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 12u)))));
                            ctx->SetS32(18, unchecked((int)(ctx->GetS32(18) + 88)));
                            ctx->SetU64(31, 2359096ul);
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 12u)), unchecked((uint)ctx->GetU32(3)));
                            sub_00262B80(ctx, ram);
                            ctx->SetS32(19, unchecked((int)(ctx->GetS32(19) + 88)));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 2359116ul);
                            ctx->SetS32(6, unchecked((int)0xFFFFFFFFu));
                            sub_00262DC0(ctx, ram);
                            if (ctx->GetU64(18) == ctx->GetU64(20)) break;
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(18)))));
                        }

                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29)))));
                    }
                }
                else
                {
                    // Overwrites the first n destination records with every source record,
                    // stopping at the source end in register 22.
                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                    bool cond_2202 = ctx->GetU64(16) == ctx->GetU64(22);
                    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!cond_2202)
                    {
                        bool cond_loop;
                        do
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)))));
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + 16)));
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(16) + 16)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)), unchecked((uint)ctx->GetU32(3)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4u)))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 4u)), unchecked((uint)ctx->GetU32(2)));
                            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 8u))));
                            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 8u)), unchecked((ushort)ctx->GetU32(3)));
                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 10u))));
                            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 10u)), unchecked((ushort)ctx->GetU32(2)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)))));
                            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 88)));
                            ctx->SetU64(31, 2359200ul);
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 12u)), unchecked((uint)ctx->GetU32(3)));
                            sub_00262D98(ctx, ram);
                            cond_loop = ctx->GetU64(16) != ctx->GetU64(22);
                            ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 88)));
                        } while (cond_loop);
                    }

                    // Register 4 = the first destination record past those overwritten. The walk
                    // below only moves registers 2 and 4 up to the old end, then n is reloaded.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 4u)))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(3) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29)))));
                    }
                    else
                    {
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 88)));
                        bool cond_loop;
                        do
                        {
                            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(3) ? 1UL : 0UL);
                            cond_loop = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 88)));
                        } while (cond_loop);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29)))));
                    }
                }
            }

            // Every path arrives with n in register 4 and sets end = begin + n × 88, so the
            // destination size equals the source count.
            ctx->SetS32(2, unchecked((int)(0x58u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21)))));
            long mult_268 = (long)(ctx->GetS32(4)) * (long)(ctx->GetS32(2));
            ctx->LO = (ulong)(int)(mult_268);
            ctx->HI = (ulong)(int)(mult_268 >> 32);
            ctx->SetS32(2, (int)mult_268);
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 4u)), unchecked((uint)ctx->GetU32(3)));
        }

        // Register 2 returns the destination array address.
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        // Saved registers are restored from the same offsets used at entry, then the 176 bytes are
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 176)));
        // Control leaves through the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
