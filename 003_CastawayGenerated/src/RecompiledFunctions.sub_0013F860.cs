/*
 * Runs one MIPS-style routine on the object whose address arrives in r4 and stays in r17, using
 * the usual register roles: r29 is the stack pointer, r31 the return address, r4–r7 carry
 * arguments, r2 the result, and r0 reads as zero. It zeroes three fields, then gets a new handle
 * into field +16 through calls made via a table reached from r17+0. If that handle is nonzero, it
 * configures the handle, fills the slots at +184..+232 through sub_001966E8 and, once, gathers up
 * to three list entries into +208..+216. It then replaces +176 and calls a second table entry with
 * the frame address; on a nonzero result it builds an object in +180, scales the normal of three
 * frame points and passes four shifted copies to sub_00406518. A value kept in r20 from the first
 * lookup goes to sub_004114C8 before the saved registers are restored and control returns through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0013F860(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x13F860u, ctx, ram)) return;
        // Registers 8, 9, 10, 2, 3 and 11 all get the base 4915200. With the offsets 26416 to
        // 26426 below, they address six consecutive signed halfwords, which end up in r5 through
        // r10 in address order as arguments for sub_001E3158.
        ctx->SetS32(8, 4915200);
        // Opens a 336-byte frame; the epilogue adds the same 336 back, and every save slot used
        // here (208 to 320) lies inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        ctx->SetS32(9, 4915200);
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 26420u));
        // The 128-bit registers 16 to 21, r31 and FPU register 20 are saved first, because this
        // routine overwrites all of them and reloads them from these slots at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        ctx->SetS32(10, 4915200);
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 26422u));
        // r17 keeps the object address from r4 for the whole routine, and every field offset below
        // is relative to it.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(18));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(19));
        ctx->SetS32(11, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(20));
        // The first argument to sub_001E3158 is the address r17+72, not r17 itself.
        ctx->SetS32(4, ctx->GetS32(17) + 72);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetFpuBits(20));
        // r1 serves only as scratch for moving 32-bit bit patterns into FPU registers; the second
        // pattern is an upper half ORed with 52429 in the low half.
        ctx->SetS32(1, 1110704128);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(1, 1112014848);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(9, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 26424u));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 26416u));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26418u));
        ctx->SetS32(10, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 26426u));
        // Before the call, field +80 is zeroed and the three float bit patterns go to +64, +164
        // and +168.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetFpuBits(2));
        // Each call is preceded by loading r31 with the address the callee returns to, as the MIPS
        // call convention expects.
        ctx->SetU64(31, 1308908ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, ctx->GetFpuBits(0));
        sub_001E3158(ctx, ram);
        // The fields +16, +176 and +180 are handled in turn: a nonzero value is passed in r4 to a
        // helper, and the field is then written with zero, so after this all three are zero. Both
        // branches preload the next field into r4 for the following test.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
        }
        else
        {
            ctx->SetU64(31, 1308928ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
        }
        else
        {
            ctx->SetU64(31, 1308952ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(0));
        }
        else
        {
            // Field +180 goes to sub_00406470 with a second argument of 3, instead of to
            // sub_004525B8.
            ctx->SetU64(31, 1308976ul);
            ctx->SetS32(5, 3);
            sub_00406470(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(0));
        }
        ctx->SetS32(2, 5832704);
        // The word at r17+0 points to a table. Its halfword at +192 is a signed amount added to
        // r17 to form the first argument, and its word at +196 is the code address called through
        // RuntimeDispatcher.CallIndirect.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // r16 = 5832704 - 30144 = 5802560 is the first argument for sub_00412A50. r21 keeps
        // 5832704 so the same 5802560 can be rebuilt at the end for sub_004114C8. r20 starts at
        // zero, so that final call is skipped unless the lookup succeeds.
        ctx->SetS32(16, ctx->GetS32(2) + -30144);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
        var temp_a0 = ctx->GetU32(2);
        ctx->SetU64(31, 1309016ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(temp_a0, ctx, ram);
        // The table call's result becomes the second argument of sub_00412A50.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1309028ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00412A50(ctx, ram);
        // r3 is reloaded from r17+0 on both paths, because the next table call reads its entry
        // through r3.
        bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        if (!lookupFailed)
        {
            // On success the same table entry is called again. Its result goes with 5802560 and
            // two zero arguments to sub_004127D8, and whatever that returns is kept in r20 for the
            // call at the end.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
            var temp_a0_2 = ctx->GetU32(2);
            ctx->SetU64(31, 1309052ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(temp_a0_2, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1309072ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        // r16 is reset to 5832704 because the shared tail forms 5832704 - 16576 from it whether or
        // not the handle block runs.
        ctx->SetS32(16, 5832704);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
        var temp_a0_3 = ctx->GetU32(2);
        ctx->SetU64(31, 1309100ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(temp_a0_3, ctx, ram);
        // This is the third call of the same table entry; its result goes with 5308416 - 21344 =
        // 5287072 and two zeros to sub_004127D8.
        ctx->SetS32(4, 5308416);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -21344);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1309124ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool noHandle = ctx->GetU64(5) == ctx->GetU64(0);
        // The result is stored at +16 even when it is zero, and a zero result skips everything up
        // to the shared tail.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(5));
        if (!noHandle)
        {
            // The handle is written at offset 32 of the structure whose address is the word at
            // 4849664 + 1800; then sub_0034A678 is called with 5308416 + 19760 = 5328176.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(4, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800u));
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 1309160ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(5));
            sub_0034A678(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            // r3 = 131072 | 32768 = 163840, so the two stores land at handle + 194768 (the result
            // of sub_0034A678) and handle + 194780 (zero).
            ctx->SetS32(3, 131072);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(5, 1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 30928u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 30940u, ctx->GetU32(0));
            ctx->SetU64(31, 1309204ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            sub_0018A4E8(ctx, ram);
            // Builds an argument block at the stack base for sub_00196FF0. Pointers to six 12-byte
            // areas at sp+80, 92, 104, 116, 128 and 140 go into sp+4, 36, 52, 16, 60 and 68, sp+76
            // is zeroed, f12 carries another bit pattern, and r5 is sp itself.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(2, ctx->GetS32(29) + 80);
            ctx->SetS32(3, ctx->GetS32(29) + 92);
            ctx->SetS32(6, ctx->GetS32(29) + 140);
            ctx->SetS32(7, ctx->GetS32(29) + 104);
            ctx->SetS32(8, ctx->GetS32(29) + 116);
            ctx->SetS32(9, ctx->GetS32(29) + 128);
            ctx->SetS32(1, 1091567616);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(9));
            ctx->SetU64(31, 1309276ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(0));
            sub_00196FF0(ctx, ram);
            // sub_00196F58, sub_00196F38 and sub_001970C0 each take the handle, reloaded from +16,
            // in r4.
            ctx->SetU64(31, 1309284ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            sub_00196F58(ctx, ram);
            ctx->SetU64(31, 1309292ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            sub_00196F38(ctx, ram);
            ctx->SetU64(31, 1309300ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            sub_001970C0(ctx, ram);
            // A zero result from sub_001970C0 leads to sub_0018B860 on the handle; either way r2
            // ends up holding field +184 for the next test.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
            }
            else
            {
                ctx->SetU64(31, 1309316ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                sub_0018B860(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
            }
            // Slots +184 and +188 are filled from sub_001966E8 with kinds 4 and 5 only while still
            // zero, and unlike the later slots no flag is written into the returned object. Each
            // branch leaves the next slot in r2, which is how the chain hands on its state.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetU64(31, 1309340ul);
                ctx->SetS32(5, 4);
                sub_001966E8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetU64(31, 1309368ul);
                ctx->SetS32(5, 5);
                sub_001966E8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
            }
            // Each EnsureMarkedPart call expects r2 to hold the slot at its slotOffset and leaves
            // the following slot in r2. The order must therefore follow the offset pairs: 192,
            // 224, 228, 232, 196, 200, 204 and finally 220.
            EnsureMarkedPart(ctx, ram, 1309396ul, 18, 192u, 224u);
            EnsureMarkedPart(ctx, ram, 1309440ul, 6, 224u, 228u);
            EnsureMarkedPart(ctx, ram, 1309484ul, 7, 228u, 232u);
            EnsureMarkedPart(ctx, ram, 1309528ul, 8, 232u, 196u);
            EnsureMarkedPart(ctx, ram, 1309572ul, 14, 196u, 200u);
            EnsureMarkedPart(ctx, ram, 1309616ul, 15, 200u, 204u);
            EnsureMarkedPart(ctx, ram, 1309660ul, 16, 204u, 220u);
            // Field +220 is a done marker: the list gathering runs only while it is zero and then
            // sets it to 1, so a later run on the same object skips it.
            bool listReady = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, 5832704);
            if (!listReady)
            {
                // sub_00186930 gets the handle, kind 17 and the address of a zeroed three-word
                // record at sp+160. The record's first two words are then read as the start and
                // end of an array of 4-byte entries.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetS32(5, 17);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(0));
                ctx->SetS32(6, ctx->GetS32(29) + 160);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(0));
                ctx->SetU64(31, 1309720ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(0));
                sub_00186930(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
                bool listEmpty = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // Walks every entry from start to end, copying the first three into +208, +212 and
                // +216 in order; a zero entry still takes a slot. With five entries, entries 0 to
                // 2 are copied and the other two are visited without storing. The loop stops on
                // equality, so end must be start plus a multiple of 4.
                if (!listEmpty)
                {
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, ctx->GetS32(17) + 208);
                    // r2 is 1 while the count r5 is below 3, and it is recomputed at the end of
                    // every pass so the next pass knows whether a slot is free.
                    ctx->SetU64(2, ctx->GetU64(5) < 3ul ? 1u : 0u);
                    bool moreEntries;
                    do
                    {
                        bool slotsFull = ctx->GetU64(2) == ctx->GetU64(0);
                        // The end pointer is reloaded into r2 on both paths, because the loop test
                        // compares r3 against it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
                        if (!slotsFull)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            bool entryNull = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                            if (!entryNull)
                            {
                                // Offset 900 gets the same value 1 that EnsureMarkedPart writes;
                                // r6 holds 1 for the whole walk.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 900u, ctx->GetU32(6));
                            }
                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        moreEntries = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetU64(2, ctx->GetU64(5) < 3ul ? 1u : 0u);
                    } while (moreEntries);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
                ctx->SetS32(3, 1);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
                ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(5) ? 1u : 0u);
                bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                // The done marker is set even when the array was empty.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 220u, ctx->GetU32(3));
                // Steps r4 forward by 4 while it is below end, using an unsigned compare. With two
                // entries, r4 goes to start+4, start+8 and start+12, and the loop ends.
                if (!pastEnd)
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    bool beforeEnd;
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(5) ? 1u : 0u);
                        beforeEnd = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                    } while (beforeEnd);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
                // A nonzero start pointer is passed to sub_003C0540; a record whose start is still
                // zero skips the call.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 1309876ul);
                    sub_003C0540(ctx, ram);
                }
            }
        }
        // In the shared tail, sub_004127D8 gets 5832704 - 16576 = 5816128, r5 = -896335872 | 30936
        // = -896304936 (the upper half is sign-extended) and two zeros. Its result replaces field
        // +176.
        ctx->SetS32(5, -896335872);
        ctx->SetS32(4, ctx->GetS32(16) + -16576);
        ctx->SetU64(5, ctx->GetU64(5) | 30936ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1309900ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(2));
        // Counts r2 down from 2: the test sees 2, 1, 0 and -1, so the body runs four times and r2
        // ends at -2. The second loop below does the same.
        ctx->SetS32(3, -1);
        ctx->SetS32(2, 3);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool counting;
        do
        {
            counting = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (counting);
        // r6 keeps the table pointer across both loops, which touch only r2 and r3. This time the
        // entry at +176 (adjustment) and +180 (code address) is used, with the frame base sp as
        // the second argument.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, 3);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        do
        {
            counting = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (counting);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 176u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 180u));
        var temp_a0_4 = ctx->GetU32(2);
        ctx->SetU64(31, 1310004ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(temp_a0_4, ctx, ram);
        // A nonzero result builds the +180 object. f20 is cleared, and sub_003C03B0(84) returns a
        // value that is passed to sub_003F6690. That result is stored at +180 and passed with 4 to
        // sub_00406510.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetU64(31, 1310024ul);
            ctx->SetS32(4, 84);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 1310032ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003F6690(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(2));
            ctx->SetU64(31, 1310048ul);
            ctx->SetS32(5, 4);
            sub_00406510(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
            // r5 = -1419837440 | 56524 = -1419780916 is the second argument for sub_00406548 on
            // the new +180 object.
            ctx->SetS32(5, -1419837440);
            ctx->SetU64(31, 1310064ul);
            ctx->SetU64(5, ctx->GetU64(5) | 56524ul);
            sub_00406548(ctx, ram);
            // sub_00149BD0 gets r17 in r4 and float arguments in f12, f14 and f13, the last being
            // the zero from f20.
            ctx->SetS32(1, 1110704128);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(1, 1084227584);
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetU64(31, 1310092ul);
            ctx->SetFpuBits(13, ctx->GetFpuBits(20));
            sub_00149BD0(ctx, ram);
            // Reads three points from the frame whose address went to the indirect call: P0 =
            // sp+0..8 (f6, f7, f8), P1 = sp+12..20 (f3, f2, f0) and P2 = sp+24..32 (f5, f4, f1).
            // The subtractions form A = P1 - P0 and B = P2 - P0, which are saved at sp+96..104 and
            // sp+112..120.
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[8]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[7]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(3));
            // Computes the cross product A × B. f6 = Ay*Bz - Az*By goes to sp+128, f8 = Az*Bx -
            // Ax*Bz to sp+132, and f3 = Ax*By - Ay*Bx to sp+136. Each register is stored only
            // after its final value is set.
            ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
            ctx->F[7] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
            ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(5));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[7]);
            ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            // f1 becomes the length sqrt(cx² + cy² + cz²). For A = (1,0,0) and B = (0,1,0), the
            // cross product is (0,0,1) and the length is 1.
            ctx->F[4] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(8));
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(6));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // A length equal to zero means the three points coincide or lie on a line. In that
            // case the cross product at sp+128..136 is left unscaled, which avoids dividing by
            // zero.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
            if (!ctx->Cop1Condition)
            {
                // Otherwise the constant in f0 is divided by the length and each component is
                // scaled by the quotient, giving a vector along the cross product whose length
                // equals that constant.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
            }
            // f20 now holds a new scale factor. r19 counts points 0 to 3, r18 walks the output
            // slots sp+48, 60, 72 and 84, and r16 walks the input points sp+0, 12, 24 and 36.
            ctx->SetS32(1, 1002700800);
            ctx->SetU64(1, ctx->GetU64(1) | 39846ul);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(29) + 48);
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            bool morePoints;
            do
            {
                // Each pass offsets one point by the scaled normal, which is kept at sp+192..200,
                // and writes the sum to sp+144..152. It then copies those 12 bytes to r16+48 using
                // an unaligned left/right 8-byte load and store pair plus one word.
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[20]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 151u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 144u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(3));
                ctx->SetU64(31, 1310456ul);
                // sub_00406518 gets the +180 object, the point index before the increment and the
                // address of the shifted copy. The last pass passes index 3 and sp+84; then r19 =
                // 4 fails the signed test 4 < 4 and the loop ends.
                ctx->SetS32(18, ctx->GetS32(18) + 12);
                sub_00406518(ctx, ram);
                ctx->SetU64(2, ctx->GetS64(19) < 4L ? 1u : 0u);
                morePoints = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 12);
            } while (morePoints);
        }
        // If r20 holds a nonzero value from the first lookup, it is passed with 5802560 (rebuilt
        // from r21) and a zero to sub_004114C8.
        bool nothingToRelease = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(21) + -30144);
        if (!nothingToRelease)
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1310488ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004114C8(ctx, ram);
        }
        // Reloads the saved registers from the same frame slots and releases the 336-byte frame,
        // then hands the return address in r31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Handles one link of the slot chain. If r2, the slot at slotOffset, is nonzero, it only loads
    /// nextOffset. Otherwise it asks sub_001966E8 for the given kind on the handle at +16 and
    /// stores the result in the slot even when it is zero. A nonzero result also gets 1 at offset
    /// 900. Either way nextOffset is left in r2; for example, kind 18 fills +192 and leaves +224 in
    /// r2.
    /// </summary>
    private static void EnsureMarkedPart(CpuContext* ctx, byte* ram, ulong returnAddress, int kind, uint slotOffset, uint nextOffset)
    {
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + nextOffset));
            return;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        // Each call site passes its own return address, which must be in r31 before the call.
        ctx->SetU64(31, returnAddress);
        ctx->SetS32(5, kind);
        sub_001966E8(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool partMissing = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + slotOffset, ctx->GetU32(3));
        if (!partMissing)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 900u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + nextOffset));
    }
}
