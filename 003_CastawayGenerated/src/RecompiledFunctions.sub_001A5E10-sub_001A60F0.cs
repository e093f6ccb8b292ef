/*
 * Four routines walk tables of 64 word-sized slots in emulated RAM, where a zero slot counts as
 * empty and any other slot holds a record pointer; each takes the table address in register 4,
 * treats register 0 as zero, and returns values in register 2. sub_001A5E10 resets summary fields
 * at fixed offsets from one constant, then raises them from flag bits of the records. sub_001A5EE8
 * reinitializes every record and zeroes its word +48, which sub_001A5E10 and sub_001A5FE8 both
 * test before doing more with a record. sub_001A60F0 finds a record by key in an object's slots
 * or, on request, fills empty slots round-robin using the index word at +256. Each routine returns
 * early when RuntimeDispatcher.CheckEntry reports true, and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001A5E10(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the body is skipped entirely, so none of the resets below
        // take place.
        if (RuntimeDispatcher.CheckEntry(1728016, ctx, ram)) return;
        // All five registers get the same base constant; because each of them is reused inside the
        // loop, the copies made next in registers 11, 10, 25, 24 and 14 are the ones that address
        // the summary fields during the scan.
        ctx->SetS32(7, (int)4784128);
        ctx->SetS32(5, (int)4784128);
        ctx->SetS32(6, (int)4784128);
        ctx->SetS32(2, (int)4784128);
        ctx->SetS32(3, (int)4784128);
        ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(25, ctx->GetU64(7) + ctx->GetU64(0));
        // Clears the summary fields before scanning: words +8948 and +9304 and bytes +8952, +8953
        // and +8954 become 0, and only +8948, +8952 and +8954 are raised by the loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8948, ctx->GetU32(0));
        ctx->SetU64(24, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 8952, (byte)ctx->GetU32(0));
        ctx->SetU64(14, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 8954, (byte)ctx->GetU32(0));
        // Register 8 keeps the 1 that a qualifying record writes into word +8948.
        ctx->SetS32(8, (int)1);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 8953, (byte)ctx->GetU32(0));
        // Starting at 63 and testing for >= 0 after each decrement gives exactly 64 passes: values
        // 63 down to 0 continue, and the 64th decrement to -1 ends the loop.
        ctx->SetS32(7, (int)63);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 9304, ctx->GetU32(0));
        while (true) {
            // Register 4 walks the slots four bytes at a time; an empty slot only counts down.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetS32(7, ctx->GetS32(7) + -1); // addiu $a3, $a3, -1
            } else {
                // Records whose word +48 is zero are skipped, which is the state sub_001A5EE8
                // leaves them in.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48)));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(7, ctx->GetS32(7) + -1); // addiu $a3, $a3, -1
                } else {
                    // The record's first word points to a second structure, and bits 7 and 8 of
                    // that structure's word +24 choose which of the two byte maxima the record
                    // feeds.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 7)));
                    ctx->SetU64(6, ctx->GetU64(2) & (ulong)3L);
                    ctx->SetU64(3, ctx->GetU64(6) & (ulong)1L);
                    var bne_cond = ctx->GetU64(3) != ctx->GetU64(0);
                    // The running byte is loaded before the branch so the comparison below sees
                    // the current maximum.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(24) + 8952));
                    if (bne_cond) {
                        // Only the low 5 bits of byte +23 count, and they are stored only when
                        // larger than the running value, so +8952 ends as a maximum; e.g. running
                        // 4 and byte 39 gives 39 & 31 = 7, and 4 < 7 stores 7.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 23));
                        ctx->SetU64(3, ctx->GetU64(3) & (ulong)31L);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(11) + 8952, (byte)ctx->GetU32(3));
                        }
                    }
                    // Shifting right and then left by one keeps only bit 1 of the two-bit value,
                    // so this branch runs when bit 8 of word +24 was set.
                    ctx->SetU64(2, ctx->GetU64(6) >> 1);
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) << 1)));
                    var bne_cond2 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(14) + 8954));
                    if (bne_cond2) {
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 23));
                        ctx->SetU64(3, ctx->GetU64(3) & (ulong)31L);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(10) + 8954, (byte)ctx->GetU32(3));
                        }
                    }
                    // Any record with a nonzero byte +26 sets word +8948 to 1, and the scan never
                    // sets it back to 0.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 26));
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(25) + 8948, ctx->GetU32(8));
                    }
                    ctx->SetS32(7, ctx->GetS32(7) + -1); // addiu $a3, $a3, -1
                }
            }
            // The test is taken on the decremented counter before register 4 advances, and the
            // pointer still advances on the final pass.
            var loop_again = ctx->GetS64(7) >= 0;
            ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu $a0, $a0, 4
            if (!loop_again) break;
        }
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reinitializes each non-empty record among the 64 slots at register 4, calling several
    /// routines per record and then clearing a set of its fields.
    /// </summary>
    public static unsafe void sub_001A5EE8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(1728232, ctx, ram)) return;
        // Reserves 112 bytes and saves registers 16 to 21 and the return address; the loop keeps
        // its slot pointer, counter and constants in these saved registers instead of argument
        // registers, which every call below is loaded with new arguments in.
        ctx->SetS32(29, ctx->GetS32(29) + -112); // addiu $sp, $sp, -112
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetS32(18, (int)63);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetS32(19, (int)5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetS32(20, (int)4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetS32(21, (int)5767168);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The first slot is read before the loop and register 17 advances at the top of each pass,
        // so it points one slot past the record being handled.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        while (true) {
            // Counts 63 down to -1 for 64 slots, the same bound as sub_001A5E10.
            ctx->SetS32(18, ctx->GetS32(18) + -1); // addiu $s2, $s2, -1
            ctx->SetS32(17, ctx->GetS32(17) + 4); // addiu $s1, $s1, 4
            var bne_cond3 = ctx->GetU64(16) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (bne_cond3) {
                ctx->SetU64(31, (ulong)1728312);
                // Zeroing word +48 makes sub_001A5E10 skip this record and keeps sub_001A5FE8 from
                // passing it on to sub_001A3768.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
                sub_001DBD08(ctx, ram);
                // Builds an indirect call: the object pointer comes from word 4849664+1656, its
                // first word gives a table, the signed halfword at table+40 is added to the object
                // pointer to form the first argument, and the word at table+44 is the target.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1656)));
                ctx->SetS32(5, ctx->GetS32(21) + -19736); // addiu $a1, $s5, -19736
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44)));
                var jalr_target = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)1728340);
                ctx->SetS32(4, (int)(ctx->GetS64(6) + ctx->GetS64(4)));
                RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);
                // Whatever the indirect call leaves in FPU register 0 is forwarded in FPU register
                // 12 to sub_001DBC18, whose other arguments are the record and 0.
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)1728356);
                ctx->SetU64(5, (ulong)0);
                sub_001DBC18(ctx, ram);
                // Before sub_001A3768 gets the word at 5308416+1424 and the record, record word
                // +24 is copied from word +44 of the structure the record's first word points to,
                // and words +20 and +28 are zeroed.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                ctx->SetU64(31, (ulong)1728388);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
                sub_001A3768(ctx, ram);
                // The word is read from memory again rather than kept in register 4, an argument
                // register whose contents the previous call may change.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)1728404);
                ctx->SetU64(6, (ulong)0);
                sub_001A3820(ctx, ram);
                // sub_0047C480 receives the record address plus 84, the value 0 and 32.
                ctx->SetS32(4, ctx->GetS32(16) + 84); // addiu $a0, $s0, 84
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)1728420);
                ctx->SetS32(6, (int)32);
                sub_0047C480(ctx, ram);
                // The five words from +128 to +144 are zeroed last, after all calls for this
                // record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
            }
            // Leaves after the 64th slot; the next slot is loaded only when another pass follows,
            // so no word past the table is read.
            if (!(ctx->GetS64(18) >= 0)) break;
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        }
        // Restores the saved registers from the same frame offsets they were stored at, then
        // releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu $sp, $sp, 112
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Visits the 64 slots at register 4, filtering records by the value in register 5, clearing
    /// word +52 of each match and registering and listing those whose word +48 is nonzero.
    /// </summary>
    public static unsafe void sub_001A5FE8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(1728488, ctx, ram)) return;
        // Saves registers 16 to 22 and the return address in a 128-byte frame so the loop state
        // survives the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -128); // addiu $sp, $sp, -128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetS32(20, (int)63);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        ctx->SetS32(21, (int)5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // Register 22 holds -1, the filter value under which every non-empty slot qualifies.
        ctx->SetS32(22, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool loop_again;
        while (true) {
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            if (ctx->GetU64(17) == ctx->GetU64(0)) {
                ctx->SetS32(20, ctx->GetS32(20) + -1); // addiu $s4, $s4, -1
            } else {
                // With -1 no further check is made; any other filter needs a non-null first word
                // whose structure has bits 29 and 30 of word +20 equal to the filter, e.g.
                // 0x40000000 >> 29 = 2 matches filter 2.
                if (ctx->GetU64(19) == ctx->GetU64(22)) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48)));
                } else {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(20, ctx->GetS32(20) + -1); // addiu $s4, $s4, -1
                        // Jumping to L0 skips the shared decrement at the end, so every path
                        // through the body decrements the counter exactly once.
                        goto L0;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 29)));
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)3L);
                    if (ctx->GetU64(2) != ctx->GetU64(19)) {
                        ctx->SetS32(20, ctx->GetS32(20) + -1); // addiu $s4, $s4, -1
                        goto L0;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48)));
                }
                // Word +52 is cleared for every record that passes the filter, even when +48 is
                // zero and nothing else happens to it.
                var beql_cond = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetU32(0));
                if (beql_cond) {
                    // A non-null word +80 is first passed to sub_001DC1C8, and the word at
                    // 5308416+1424 is read again after that call.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)));
                    var bne_cond4 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1424)));
                    if (!bne_cond4) {
                        ctx->SetU64(31, (ulong)1728628);
                        sub_001DC1C8(ctx, ram);
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1424)));
                    }
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // The record's word +20 is copied from word +20 of that structure, and both go
                    // to sub_001A3768, the same pairing sub_001A5EE8 uses.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)1728652);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(2));
                    sub_001A3768(ctx, ram);
                    // sub_001249B0 gets the structure address plus 8, then 12, 4 and 0; the
                    // pointer it leaves in register 2 is filled with the structure at +0, the
                    // structure's old word +4 at +4 and the record at +8.
                    ctx->SetS32(4, ctx->GetS32(16) + 8); // addiu $a0, $s0, 8
                    ctx->SetS32(5, (int)12);
                    ctx->SetS32(6, (int)4);
                    ctx->SetU64(31, (ulong)1728672);
                    ctx->SetU64(7, (ulong)0);
                    sub_001249B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                    // Linking step: the node previously in the structure's word +4 gets the new
                    // node at its offset 0, and word +4 then names the new node, so each call adds
                    // one node at the +4 end of the chain.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                }
                ctx->SetS32(20, ctx->GetS32(20) + -1); // addiu $s4, $s4, -1
            }
            // Loop exit works as in sub_001A5E10: 64 slots, with the counter tested before the
            // slot pointer advances.
            L0:
            loop_again = ctx->GetS64(20) >= 0;
            ctx->SetS32(18, ctx->GetS32(18) + 4); // addiu $s2, $s2, 4
            if (!loop_again) break;
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128); // addiu $sp, $sp, 128
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the record whose first word equals the key in register 5 among 64
    /// slots at register 4, else creates one in an empty slot when register 6 is nonzero, else
    /// returns 0.
    /// </summary>
    public static unsafe void sub_001A60F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(1728752, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu $sp, $sp, -80
        // Register 7 counts slots scanned, register 5 is the scan pointer, and register 3 holds -1
        // for the sign tests.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetS32(3, (int)-1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool loop_again;
        while (true) {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            var bne_cond5 = ctx->GetU64(2) != ctx->GetU64(0);
            // The count rises before the limit test, so after the 64th slot the test 64 < 64 fails
            // and ends the scan.
            ctx->SetS32(7, ctx->GetS32(7) + 1); // addiu $a3, $a3, 1
            if (bne_cond5) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                // A non-matching record continues the scan through L0, which reuses the limit
                // result just computed.
                if (ctx->GetU64(2) != ctx->GetU64(18)) {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 64 ? 1 : 0));
                    goto L0;
                }
                // On a match the index word at +256, just past the slots, moves on by one modulo
                // 64; the index+64 form is kept only when index+1 is negative, as a signed
                // remainder needs; e.g. index 63 gives 64, (64 >> 6) << 6 = 64, 64 - 64 = 0.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256)));
                ctx->SetS32(4, ctx->GetS32(2) + 1);
                ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                ctx->SetS32(2, ctx->GetS32(2) + 64);
                var movn_test = ctx->GetU64(3) != 0;
                ctx->SetU64(2, (ulong)(movn_test ? ctx->GetU64(4) : ctx->GetU64(2)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 6)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) << 6)));
                ctx->SetS32(4, (int)(ctx->GetS64(4) - ctx->GetS64(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256, ctx->GetU32(4));
                int b_free = 1;
                // The matching slot is reloaded into register 2 and returned through L1, which
                // skips the store of 0.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                if (b_free != 0) goto L1;
            }
            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 64 ? 1 : 0));
            L0:
            loop_again = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(5) + 4); // addiu $a1, $a1, 4
            if (!loop_again) break;
        }
        // Reached only when no slot matched; with register 6 zero the function returns 0 without
        // trying to create anything.
        var bne_cond6 = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->SetS32(7, (int)(0 + ctx->GetS64(0))); // or $a3, $zero, $zero
        if (bne_cond6) {
            // Register 19 takes over the -1 because register 3 is reused for slot contents and the
            // next index.
            ctx->SetS32(19, -1); // addiu $s3, $zero, -1
            while (true) {
                // Each try examines the slot at the current index, addressed as base + index * 4.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) << 2)));
                ctx->SetS32(16, (int)(ctx->GetS64(17) + ctx->GetS64(2)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                var bne_cond7 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(4) + 1); // addiu $v1, $a0, 1
                if (!bne_cond7) {
                    ctx->SetU64(31, (ulong)1728928);
                    ctx->SetS32(4, (int)152);
                    // An empty slot is filled: sub_003C03B0 is called with 152, its result and the
                    // key go to sub_001A39B0, and that call's result is written to the slot.
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)1728940);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001A39B0(ctx, ram);
                    var beql_cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    // A zero result leaves the slot zero and the index unchanged, and exits to
                    // sub_001DC468 and a return of 0.
                    if (beql_cond2) break;
                    // On success the index advances modulo 64 as in the lookup, and the contents
                    // just stored are returned.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256)));
                    ctx->SetS32(5, ctx->GetS32(3) + 1); // addiu $a1, $v1, 1
                    ctx->SetS32(4, ctx->GetS32(3) + 64); // addiu $a0, $v1, 64
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(5) ? 1 : 0));
                    ctx->SetS32(3, (int)(ctx->GetS64(3) + ctx->GetS64(3))); // addu $v1, $v1, $v1
                    ctx->SetS32(3, (int)(ctx->GetS64(3) + ctx->GetS64(3))); // addu $v1, $v1, $v1
                    var movn_test2 = ctx->GetU64(2) != 0;
                    ctx->SetU64(4, (ulong)(movn_test2 ? ctx->GetU64(5) : ctx->GetU64(4)));
                    ctx->SetS32(3, (int)(ctx->GetS64(17) + ctx->GetS64(3)));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) >> 6)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) << 6)));
                    ctx->SetS32(5, (int)(ctx->GetS64(5) - ctx->GetS64(4)));
                    int b_free2 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256, ctx->GetU32(5));
                    if (b_free2 != 0) goto L1;
                }
                // An occupied slot only advances the index modulo 64 and counts one try, so at
                // most 64 consecutive slots are examined.
                ctx->SetS32(2, ctx->GetS32(4) + 64); // addiu $v0, $a0, 64
                ctx->SetU64(4, (ulong)(ctx->GetS64(19) < ctx->GetS64(3) ? 1 : 0));
                ctx->SetS32(7, ctx->GetS32(7) + 1); // addiu $a3, $a3, 1
                var movn_test3 = ctx->GetU64(4) != 0;
                ctx->SetU64(2, (ulong)(movn_test3 ? ctx->GetU64(3) : ctx->GetU64(2)));
                ctx->SetU64(5, (ulong)(ctx->GetS64(7) < 64 ? 1 : 0));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 6)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) << 6)));
                ctx->SetS32(3, (int)(ctx->GetS64(3) - ctx->GetS64(2)));
                var bne_cond8 = ctx->GetU64(5) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256, ctx->GetU32(3));
                if (!bne_cond8) break;
            }
            // Both failure exits of the fill loop reach this call with the base before returning
            // 0.
            ctx->SetU64(31, (ulong)1729048);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DC468(ctx, ram);
        }
        // Value returned when nothing was found or created; both success paths jump to L1 past
        // this store.
        ctx->SetU64(2, (ulong)0); // move $v0, $zero
        L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $sp, $sp, 80
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
