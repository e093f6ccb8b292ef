/*
 * Two routines keep a linked set of records reached through a base address, as used by the code
 * below. Each record has link words at +0 and +4 and a compared word at +16. The base has a head
 * record at +4, a record address at +8, the search start at +12 and a count at +20. sub_001CF8D0
 * searches for a key and either reports an equal record or builds, links and counts a new one.
 * sub_001CFA90 tries to place a key next to a hint or the end record, and falls back to
 * sub_001CF8D0 when that shortcut does not apply. Both use MIPS register roles: 29 is the stack
 * pointer, 31 the return address, 4 to 7 the arguments, 2 the result, and 0 always reads zero.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Finds or inserts a key. Register 4 is the address of a two-word result pair, 5 the base
        /// and 6 the key address. The pair's second word tells whether a record was added.
        /// </summary>
        public static unsafe void sub_001CF8D0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher returns true for this entry address, the whole body, including
            // the frame setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x001CF8D0u, ctx, ram)) return;
            // Opens a 144-byte frame. Registers 16 to 22 are saved as full 128-bit values and the
            // return address is saved at +16, matching the restores at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            // Adding register 0 is a plain copy, so base, pair address and key address are kept in
            // saved registers 18, 21 and 22 across the calls below.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // Starts at the record address at base+12. Register 17 defaults to the head record and
            // register 2 still holds 1, so an empty structure goes straight to the less-side
            // handling with the head as parent.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            var b1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(18) + 4);
            if (!b1)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                // Each pass sets register 2 to 1 when the key word is signed-less than the
                // record's word at +16, and remembers the record in register 17 before moving on.
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1u : 0u);
                    var b2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                    // The load between the flag and the goto runs before the jump, as in a MIPS
                    // branch delay slot. The less case follows +4, and otherwise +0 is followed.
                    if (!b2)
                    {
                        var _delay = true;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        if (_delay) goto delaySlot_1;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    delaySlot_1:;
                    // A zero link ends the walk, leaving register 17 as the last record and
                    // register 2 as its comparison. Example: key 5 and a root word 9 with a zero
                    // +4 link leave the root in 17 and 1 in 2.
                    if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                }
            }
            // If the walk ended on a not-less comparison, control goes straight to the equality
            // check at delaySlot_2 with the last record as candidate.
            var b3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            if (!b3)
            {
                // On the less side, if the last record is not the one whose address is at base+8,
                // sub_0046BE68 returns another record from it in register 2. That record becomes
                // the candidate.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                var b4 = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetS32(19, ctx->GetS32(18) + 4);
                if (!b4)
                {
                    ctx->SetU64(31, 0x001CF954u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0046BE68(ctx, ram);
                    var _delay_2 = true;
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    if (_delay_2) goto delaySlot_2;
                }
                // Otherwise the record is linked with no equality check. The side flag in register
                // 20 is 0 when the parent is the head, and otherwise 1 only if the key is not less
                // than the parent's word.
                var b5 = ctx->GetU64(17) == ctx->GetU64(19);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b5)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(20, 1);
                }
                // Sets the fixed arguments for sub_003C0748, including 24 in register 4. Its
                // result in register 2 is kept in 16 as the new record.
                ctx->SetS32(5, 4915200);
                ctx->SetS32(8, 4915200);
                ctx->SetS32(8, ctx->GetS32(8) + 19096);
                ctx->SetS32(9, 209);
                ctx->SetS32(5, ctx->GetS32(5) + 19088);
                ctx->SetS32(4, 24);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001CF99Cu);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // The left/right load pair at +7 and +0 reads the eight bytes at the key address
                // whatever their alignment. The store pair writes them to offsets 16 to 23 of the
                // new record.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(22));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
                // Registers 5, 6 and 7 carry the parent, head record and side flag to the shared
                // call at delaySlot_2_k.
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                var _delay = true;
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                if (_delay) goto delaySlot_2_k;
            }
            delaySlot_2:;
            // If the candidate's word is not less than the key, the key counts as present and
            // label_11 reports the candidate. Example: candidate 7 and key 7 give 0 and take that
            // branch.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u);
            var b6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, ctx->GetS32(18) + 4);
            if (b6) goto label_11;
            // The key is new. Register 17 is reused as the side flag, computed from the parent in
            // register 20 by the same rule as the other path.
            var b7 = ctx->GetU64(20) == ctx->GetU64(19);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b7)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u));
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u);
                if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(17, 1);
            }
            ctx->SetS32(5, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(8, ctx->GetS32(8) + 19096);
            ctx->SetS32(9, 209);
            ctx->SetS32(5, ctx->GetS32(5) + 19088);
            ctx->SetS32(4, 24);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CFA10u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(22));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            delaySlot_2_k:;
            ctx->SetU64(31, 0x001CFA38u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_0046B658 gets the new record in register 4. Afterwards the count at base+20
            // rises by one and the pair receives the new record and 1.
            sub_0046B658(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(16));
            var _delay_3 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(3));
            if (_delay_3) goto delaySlot_6;
            // For an equal key, the pair receives the existing record and 0, and the count is left
            // unchanged.
            label_11:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
            delaySlot_6:;
            // Returns the pair address in register 2, restores the saved registers and the frame,
            // and passes the restored return address to the dispatcher.
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Inserts near a hint. Register 4 is a result word address, 5 the base, 6 the address of a
        /// word holding the hint record, and 7 the key address. The result word receives the found
        /// or new record.
        /// </summary>
        public static unsafe void sub_001CFA90(CpuContext* ctx, byte* ram)
        {
            // Skips the body entirely when the dispatcher claims this entry address.
            if (RuntimeDispatcher.CheckEntry(0x001CFA90u, ctx, ram)) return;
            // Opens a 160-byte frame with saved registers at +48 to +144 and the return address at
            // +32. This leaves +0 and +16 free for result pairs from the nested calls.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // A hint equal to the record at base+4, or equal to the head record itself, skips this
            // block and takes the end shortcut below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            var b1 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            if (!b1)
            {
                ctx->SetS32(18, ctx->GetS32(17) + 4);
                var b2 = ctx->GetU64(3) == ctx->GetU64(18);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!b2)
                {
                    ctx->SetU64(31, 0x001CFAE4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    // sub_0046BDF8 maps the hint to another record, kept in register 20. The hint
                    // is reloaded afterwards because register 3 is not preserved across calls.
                    sub_0046BDF8(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                    // The shortcut needs the hint's word below the key and the key below the other
                    // record's word. Example: hint 3, other 8 and key 5 pass, while key 9 falls
                    // back to sub_001CF8D0.
                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(3)) ? 1u : 0u);
                    var b3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!b3)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u));
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u);
                        var b4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        if (b4) goto label_11;
                        // If the hint's +0 link is non-zero, the new record goes under the other
                        // record with flag 0. Otherwise it goes under the hint itself.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        var b5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, 4915200);
                        if (!b5)
                        {
                            ctx->SetS32(8, 4915200);
                            ctx->SetS32(8, ctx->GetS32(8) + 19096);
                            ctx->SetS32(9, 209);
                            ctx->SetS32(5, ctx->GetS32(5) + 19088);
                            ctx->SetS32(4, 24);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001CFB40u);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003C0748(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            var _delay = true;
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (_delay) goto delaySlot_3;
                        }
                        // With a zero +0 link, the flag is 0 when the hint is the head record.
                        // Otherwise it is 1 unless the key is less than the hint's word.
                        var b6 = ctx->GetU64(19) == ctx->GetU64(18);
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(4)) ? 1u : 0u);
                        if (b6) goto delaySlot_1;
                        var b7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        if (b7) goto delaySlot_2;
                        var _delay_4 = true;
                        ctx->SetS32(20, 1);
                        if (_delay_4) goto delaySlot_2;
                    }
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    label_11:
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x001CFB90u);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001CF8D0(ctx, ram);
                    var _delay_5 = true;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    if (_delay_5) goto delaySlot_5;
                }
            }
            // The end shortcut is reached when the hint is the head record or the record at
            // base+4. A zero count at base+20 sends it to the full search instead.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            var b9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (b9) goto label_12;
            // If the record at base+4 has a word below the key, the new record is attached under
            // it with flag 1, or 0 when it is the head record. Example: end word 10 with key 12
            // attaches, while key 10 falls back.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
            ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(4)) ? 1u : 0u);
            var b8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(17) + 4);
            if (b8) goto label_12;
            var b10 = ctx->GetU64(19) == ctx->GetU64(18);
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(3)) ? 1u : 0u);
            if (!b10)
            {
                var b = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, 1);
                if (b) goto delaySlot_2;
            }
            delaySlot_1:;
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            delaySlot_2:;
            // Builds the new record as sub_001CF8D0 does, with the same fixed arguments and the
            // eight key bytes copied to offset 16.
            ctx->SetS32(5, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(8, ctx->GetS32(8) + 19096);
            ctx->SetS32(9, 209);
            ctx->SetS32(5, ctx->GetS32(5) + 19088);
            ctx->SetS32(4, 24);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CFBF4u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            delaySlot_3:;
            ctx->SetU64(31, 0x001CFC20u);
            // Links the new record, raises the count at base+20 and stores the new record in the
            // result word.
            sub_0046B658(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(2));
            var _delay_6 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
            if (_delay_6) goto delaySlot_6;
            // Runs the full search with the pair at sp+0. Its first word, either the equal or the
            // new record, becomes the result.
            label_12:
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CFC44u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001CF8D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            delaySlot_5:;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
            delaySlot_6:;
            // Returns the result word address in register 2 and unwinds the frame before handing
            // the return address to the dispatcher.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
