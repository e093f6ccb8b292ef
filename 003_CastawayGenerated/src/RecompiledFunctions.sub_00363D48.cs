/*
 * Inserts the 8-byte elements of a source range into an array-like record at a given position,
 * working only on the emulated registers and RAM reached through CpuContext and Ps2Memory. The
 * record addressed by register 4 holds a count word at offset 0, a capacity word at offset 4 and a
 * data pointer at offset 8. Registers 5 and 6 point to words holding the source begin and end
 * addresses, and register 7 points to a 12-byte position record whose first word is the insertion
 * address. When the new count stays below capacity, the elements are appended, or the tail is
 * shifted back and the source is copied into the gap. Otherwise a larger block is requested from
 * sub_003C0418, the old elements are copied into it, the old block is handed to sub_003C0540, and
 * the routine calls itself to do the insert. Each path that inserts also rebuilds an extra element
 * at data plus count times 8, then restores the saved registers and the 304-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 29 is the stack pointer and register 31 the return address. Before every call,
        /// register 31 is loaded with a fixed value, and the callee passes it to OnReturn when it
        /// finishes. Registers 16 to 23, 30 and 31 are preserved for the caller by the save and
        /// restore blocks.
        /// </summary>
        public static void sub_00363D48(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry as handled, nothing else runs: there is no
            // frame, no register save and no OnReturn call.
            if (RuntimeDispatcher.CheckEntry(0x363D48, ctx, ram)) { return; }
            // Reserves 304 bytes. Offsets 144 to 303 hold saved registers, 128 and 132 hold the
            // two source-pointer arguments, and 0 to 123 are scratch space for 12-byte position
            // records and temporaries.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -304));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
            // Register 20 keeps the record pointer for the whole routine, because register 4 is
            // reused as the first argument of every call.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            // Register 5 and register 6 are overwritten below, so their pointer values are parked
            // here and at offset 132, then reloaded when the source is copied and when the
            // recursive call is prepared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(5));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(6));
            // Source element count is (end - begin) >> 3. For example, begin 0x1000 and end 0x1018
            // span 24 bytes and give 3 elements.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
            ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
            ctx->SetS32(2, (int)(ctx->GetS32(21) - ctx->GetS32(16)));
            ctx->SetS32(5, (int)(ctx->GetS32(2) >> 3));
            // An empty source range skips every step and goes straight to the epilogue, leaving
            // the record untouched.
            var t2_1 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
            if (!t2_1)
            {
                // Register 30 becomes the new count (old count plus inserted count). It is stored
                // into offset 0 only after the insert and the extra trailing element are complete.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20)))));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u))));
                ctx->SetS32(30, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                // The test is strict: the in-place path needs the new count to be below capacity,
                // so the slot at index new count also fits.
                ctx->SetU64(2, ctx->GetS64(30) < ctx->GetS64(6) ? 1UL : 0UL);
                var t3_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 3));
                if (!t3_1)
                {
                    // Register 6 is the current end address, data plus count times 8. It is
                    // written into two scratch areas that are overwritten below before they are
                    // read.
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22)))));
                    ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(7)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(7));
                    // A position equal to the current end means the insert is a pure append with
                    // no existing elements to move.
                    var t1_1 = (ctx->GetU64(3) != ctx->GetU64(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                    if (!t1_1)
                    {
                        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
                        var t9_1 = ctx->GetU64(18) == ctx->GetU64(21);
                        // Register 23 is the byte offset of the new count, where the extra
                        // trailing element will be rebuilt after the append.
                        ctx->SetS32(23, (int)(ctx->GetU32(30) << 3));
                        if (!t9_1)
                        {
                            bool t0_4;
                            // Copies each source element to successive slots from the old end.
                            // sub_00364340 receives the destination in register 4 and the source
                            // in register 5. The word at offset 4 of each element is copied
                            // separately afterwards, from source to destination.
                            do
                            {
                                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 3554812UL);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00364340(ctx, ram);
                                ctx->SetS32(18, (int)(ctx->GetS32(18) + 8));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u))));
                                ctx->SetS32(19, (int)(ctx->GetS32(19) + 8));
                                t0_4 = ctx->GetU64(18) != ctx->GetU64(21);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                            }
                            while (t0_4);
                        }

                        // The trailing-element sequence: sub_00364268 is called on the scratch
                        // area at sp+16, its word at offset 4 is zeroed, and sub_00364340 writes
                        // it into the slot at data plus new count times 8. Offset 4 is then
                        // copied, and sub_003642D0 is called with the scratch area and the value
                        // 2. The same sequence appears on every path that inserts.
                        ctx->SetU64(31, 3554840UL);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        sub_00364268(ctx, ram);
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u))));
                        ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                        ctx->SetS32(16, (int)(ctx->GetS32(23) + ctx->GetS32(16)));
                        ctx->SetU64(31, 3554864UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00364340(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u))));
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetS32(5, 2);
                        ctx->SetU64(31, 3554884UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                        sub_003642D0(ctx, ram);
                        var t7_1 = 1;
                        // The count is published only after the elements and the trailing slot are
                        // in place. The always-true flag just jumps to the epilogue.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(30));
                        if (t7_1 != 0) { goto label_L2; }
                    }

                    // The unaligned left and right 8-byte pair plus one 32-bit read copies the
                    // 12-byte position record from register 22 into sp+16.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 0x7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(22));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 8u))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(4));
                    // Register 5 becomes the inserted byte length. Register 18 becomes end +
                    // length - 8, the last destination slot, and register 17 becomes the tail
                    // count (elements from position to end). For example, count 5, position at
                    // index 2 and 3 inserted elements give a tail of 3, with register 18 at index
                    // 7.
                    ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));
                    ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(7)));
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + -8));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(7)));
                    ctx->SetS32(3, (int)(ctx->GetS32(6) - ctx->GetS32(3)));
                    ctx->SetS32(18, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
                    ctx->SetS32(17, (int)(ctx->GetS32(3) >> 3));
                    ctx->SetS32(2, (int)(ctx->GetU32(17) << 3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(7));
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(7));
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + -8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(6));
                    // The tail counter is pre-decremented, so -1 means there is no tail to shift,
                    // which is the case when the insert is at the end.
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(7));
                    ctx->SetS32(2, (int)(-1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(7));
                    ctx->SetS32(23, (int)(ctx->GetU32(30) << 3));
                    var t8_1 = ctx->GetU64(17) == ctx->GetU64(2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(6));
                    if (!t8_1)
                    {
                        ctx->SetS32(19, -1);
                        bool t3_1_2;
                        // Moves the tail from the last element down to the first. Each source at
                        // sp+32 goes to register 18, with both stepping back 8. Going backwards
                        // means a slot is always read before the overlapping destination write
                        // reaches it, since destinations lie above their sources. The loop runs
                        // once per tail element.
                        do
                        {
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u))));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                            ctx->SetU64(31, 3555044UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u))));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(3));
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + -8));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + -8));
                            t3_1_2 = !(ctx->GetU64(17) == ctx->GetU64(19));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        }
                        while (t3_1_2);
                    }

                    // Reloads the source begin and end words through the saved pointers. Register
                    // 18 walks from begin, and register 19 is the stop address.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128u))));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132u))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                    ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    // A fresh copy of the position record at sp+32 serves as the write cursor. Its
                    // first word advances by 8 per inserted element.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(22) + 0x7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(22));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 8u))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(6));
                    if (!(ctx->GetU64(18) == ctx->GetU64(19)))
                    {
                        bool t3_2;
                        // Each pass snapshots the cursor through two scratch copies before
                        // advancing it, so the destination handed to sub_00364340 is the position
                        // before the increment. The source element's offset-4 word is then copied
                        // to that destination.
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(3));
                            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + 8));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112u);
                            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 120u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(8));
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96u))));
                            ctx->SetU64(31, 3555212UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u))));
                            t3_2 = !(ctx->GetU64(18) == ctx->GetU64(19));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                        }
                        while (t3_2);
                    }

                    // The advanced cursor record is moved to sp+16, and the trailing-element
                    // sequence writes the extra slot at the new count, as on the append path.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40u))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(5));
                    ctx->SetU64(31, 3555256UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                    sub_00364268(ctx, ram);
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u))));
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                    ctx->SetS32(16, (int)(ctx->GetS32(23) + ctx->GetS32(16)));
                    ctx->SetU64(31, 3555280UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00364340(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u))));
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 3555300UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                    sub_003642D0(ctx, ram);
                    var t9_2 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(30));
                    if (t9_2 != 0) { goto label_L2; }
                }

                // Growth path. The capacity is doubled through single-precision float: convert to
                // float, add it to itself, convert back. For example, capacity 6 becomes 6.0, then
                // 12.0, then 12.
                ctx->SetFpuBits(0, ctx->GetU32(6));
                ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u))));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                // Register 23 is set to the insertion index, (position - data) >> 3. It is kept as
                // an index rather than an address so that it can be rebased onto the new data
                // pointer before the recursive call.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22)))));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                ctx->SetS32(23, (int)(ctx->GetS32(2) >> 3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
                ctx->SetS32(18, (int)(ctx->GetFpuBits(1)));
                // The new capacity is the larger of the doubled capacity and the new count. For
                // example, capacity 6 and new count 15 give 15, not 12.
                ctx->SetU64(3, ctx->GetS64(18) < ctx->GetS64(30) ? 1UL : 0UL);
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetU64(18, ctx->GetU64(30));
                }

                // A new block is built only when the old capacity is below the chosen capacity.
                // Otherwise control goes straight to the recursive insert.
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(18) ? 1UL : 0UL);
                var t4_5 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
                if (!t4_5)
                {
                    // When the chosen capacity is below 2, only the capacity word is updated. The
                    // data block is kept, and control jumps to the recursive insert.
                    ctx->SetU64(2, ctx->GetS64(18) < 2L ? 1UL : 0UL);
                    var t0_8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)(ctx->GetS32(18) + 1));
                    if (!t0_8)
                    {
                        var t9_3 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                        if (t9_3 != 0) { goto label_L1; }
                    }

                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    // Requests (capacity + 1) * 8 + 16 bytes, for example 56 bytes for capacity 4.
                    // The first word of the returned block is set to capacity + 1, and the
                    // elements start 16 bytes in. Register 21 keeps that element start.
                    ctx->SetS32(4, (int)(ctx->GetU32(16) << 3));
                    // Register 22 is repointed to record + 12. That address is compared with the
                    // old data pointer below, to decide whether the old block is handed to
                    // sub_003C0540.
                    ctx->SetS32(22, (int)(ctx->GetS32(20) + 12));
                    ctx->SetU64(31, 3555428UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 16));
                    sub_003C0418(ctx, ram);
                    ctx->SetS32(21, (int)(ctx->GetS32(2) + 16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    ctx->SetS32(3, (int)(-1));
                    // Register 18 is at least 2 here, so this test never skips the loop.
                    var t9_3_2 = ctx->GetU64(18) == ctx->GetU64(3);
                    ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                    if (!t9_3_2)
                    {
                        ctx->SetS32(19, (int)(-1));
                        bool t8_2;
                        // Prepares every slot of the new block, capacity + 1 of them, by calling
                        // sub_00364268 on the slot and zeroing its offset-4 word. The counter
                        // starts at the capacity and stops after it reaches -1.
                        do
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3555468UL);
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                            sub_00364268(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                            t8_2 = ctx->GetU64(17) != ctx->GetU64(19);
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + 8));
                        }
                        while (t8_2);
                    }

                    // Builds cursor records in scratch space from the old data and end. The word
                    // at sp+0 walks the old elements, sp+16 holds the old end, and register 19
                    // walks the new block.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20)))));
                    ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u))));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                    var t9_3_3 = ctx->GetU64(3) == ctx->GetU64(2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                    if (!t9_3_3)
                    {
                        bool t3_3;
                        // Copies each old element into the next new slot through sub_00364340,
                        // then copies its offset-4 word. This runs until the cursor at sp+0
                        // reaches the old end, and nothing is copied when the old count is 0.
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
                            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(19, (int)(ctx->GetS32(19) + 8));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96u);
                            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(8));
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80u))));
                            ctx->SetU64(31, 3555620UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u))));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
                            t3_3 = !(ctx->GetU64(4) == ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                        }
                        while (t3_3);
                    }

                    // The new capacity is stored before the old block is examined.
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u))));
                    var t3_4 = ctx->GetU64(17) == ctx->GetU64(22);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                    if (!t3_4)
                    {
                        // For a non-null block, the element count is read from the header word 16
                        // bytes before the data, which is the same layout that the allocation
                        // above writes.
                        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294967280u))));
                        }
                        else
                        {
                            // A null old data pointer leads to a 16-byte request whose first word
                            // is set to zero. Control then joins the step that installs the new
                            // data pointer, without calling sub_003C0540.
                            ctx->SetU64(31, 3555668UL);
                            ctx->SetS32(4, 16);
                            sub_003C0418(ctx, ram);
                            var t6_1 = 1;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            if (t6_1 != 0) { goto label_L0; }
                        }

                        // Register 16 starts at the old block's end, computed from the header
                        // count, and register 18 at the block start, 16 bytes before the data.
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                        ctx->SetS32(16, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                        var t9_4 = ctx->GetU64(17) == ctx->GetU64(16);
                        ctx->SetS32(18, (int)(ctx->GetS32(17) + -16));
                        if (!t9_4)
                        {
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -8));
                            bool t3_6;
                            // Calls sub_003C0540 for nothing yet: this loop first calls
                            // sub_003642D0 with each old element and 2, from the last element down
                            // to the first. The loop stops once the first element has been
                            // handled.
                            do
                            {
                                ctx->SetS32(5, 2);
                                ctx->SetU64(31, 3555716UL);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003642D0(ctx, ram);
                                t3_6 = !(ctx->GetU64(17) == ctx->GetU64(16));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + -8));
                            }
                            while (t3_6);
                        }

                        // The header address of the old block, not its data pointer, is passed to
                        // sub_003C0540.
                        ctx->SetU64(31, 3555732UL);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }

                    // Installs the new element pointer. The count word is unchanged, so the
                    // trailing slot below goes at data plus old count times 8.
                    label_L0:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(21));
                    // The trailing-element sequence, using the scratch area at sp+0, so that the
                    // new block has its extra slot right after the copied elements.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3555748UL);
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20)))));
                    sub_00364268(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u))));
                    ctx->SetS32(16, (int)(ctx->GetU32(16) << 3));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
                    ctx->SetU64(31, 3555776UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00364340(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 3555796UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                    sub_003642D0(ctx, ram);
                }

                // Builds a position record at sp+0 of {data + index * 8, data, end} against the
                // current data pointer. For example, index 2 with data 0x2000 gives 0x2010 as the
                // insertion address. Copies of the data and end also go into other scratch words.
                label_L1:
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20)))));
                ctx->SetS32(3, (int)(ctx->GetU32(23) << 3));
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u))));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                // Reloads the caller's source pointers so that the recursive call sees the same
                // source range as this one.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128u))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(8)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(8)));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132u))));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(8));
                ctx->SetU64(31, 3555872UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                // Re-enters with the updated capacity. This time the in-place path is taken when
                // the new count is below the capacity just stored.
                sub_00363D48(ctx, ram);
            }

            // Every return path ends here, reloading the saved registers from the same offsets
            // they were stored at and then releasing the 304-byte frame.
            label_L2:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 304));
            // The return is handed to the dispatcher with the restored register 31, rather than
            // relying only on the C# return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
