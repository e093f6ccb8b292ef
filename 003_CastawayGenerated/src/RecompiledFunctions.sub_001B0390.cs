/*
 * Searches a circular, doubly linked list whose head arrives in register 5 for a node that passes
 * a chain of tests, starting at a randomly chosen position. It returns the node's payload address
 * (node + 8) in register 2, or 0 when no node qualifies. Register 4 holds an owning object whose
 * table at +80 supplies the indirect test calls, and register 6 points to a word set to 1 only
 * when a global call counter stops the search. Each rejected node is unlinked and handed to
 * sub_003C0540 before the next attempt. Results of the first test are cached per 16-bit key in a
 * 20-byte structure at sp, which sub_001E5698 receives on every exit.
 */
#pragma warning disable CS0162
#pragma warning disable CS8625

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001B0390(CpuContext* ctx, byte* ram)
    {
        // The entry check receives this function's own address; when it reports true, the whole
        // body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(1770384, ctx, ram)) return;
        // Register 29 acts as the stack pointer: 384 bytes are reserved here and given back at the
        // end, and every local below lives at a fixed offset from it.
        ctx->SetS32(29, ctx->GetS32(29) + -384);
        // The output pointer is parked at sp+208 because register 6 is reused as an argument
        // register; it is reloaded at the loop head for the flag write at L_001b07d0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU32(6));
        // Registers 16–23 and 30 are saved as full 128-bit values and the return address as 64
        // bits; L_001b15ac restores them from the same slots, so the two offset sets must match.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(22));
        // Register 17 starts at zero and first serves as the node counter.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224, ctx->GetU64(31));
        // Clearing the out flag first means every return path except the counter-limit one leaves
        // it at 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
        // Word 0 of each node links to the next node, and the list closes through the head in
        // register 23. Example: with head→A→B→head, register 2 starts at A, moves to B (count 1),
        // then to the head (count 2), and the loop stops with 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        var t0 = ctx->GetU64(2) == ctx->GetU64(23);
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        if (!t0) {
            ctx->SetU64(3, ctx->GetU64(23) + ctx->GetU64(0));
        L_001b0450:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            var t1 = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            if (t1) goto L_001b0450;
        }
        // An empty list (count 0) skips everything and returns 0, which the next line has already
        // put in register 2.
        var t2 = ctx->GetS64(17) <= 0;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t2) {
            ctx->SetU64(31, 1770504);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            sub_001D3440(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 4);
            // Builds the 20-byte local structure at sp. The byte at sp is cleared, sub_0047C480
            // receives sp+4, 0 and 16, then the words at sp+4 and sp+8 are set to sp+4 itself,
            // forming a self-linked header. sp+12 and sp+20 are zeroed and the byte at sp+16
            // cleared.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1770528);
            ctx->SetS32(6, 16);
            sub_0047C480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(16));
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16, (byte)ctx->GetU32(0));
            ctx->SetU64(31, 1770556);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            // sub_001B0238 receives the owning object; its result, kept in register 30, is one
            // bound for the random index below.
            sub_001B0238(ctx, ram);
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            // sp+48 is the list cursor and stays zero until a node is reached.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
            // 4784128 is the base of a global block: +9004 gates the skip below, +9008 holds a
            // signed 16-bit step count, +9036 a call counter and +8984 a float threshold.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9004));
            var t3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4784128);
            if (!t3) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                // A stored step count of 255 is replaced by 1000, so the walk below may take up to
                // 1000 steps.
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 9008));
                ctx->SetS32(3, 1000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(4));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(6) ^ 255);
                if (ctx->GetU64(2) == 0) {
                    ctx->SetU64(6, ctx->GetU64(3));
                }
                var t4 = ctx->GetS64(6) <= 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(4));
                // Moves the cursor at sp+48 forward one node per pass, counting in register 5. It
                // stops after register 6 steps or when the node just reached is the head. Example:
                // with a count of 2 on head→A→B→C, the cursor goes A→B→C.
                if (!t4) {
                    bool t6;
                    do {
                        var t5 = ctx->GetU64(4) == ctx->GetU64(23);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(23));
                        if (t5) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        ctx->SetU64(3, ctx->GetS64(5) < ctx->GetS64(6) ? 1UL : 0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
                        t6 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(4));
                    } while (t6);
                }
            }
            // sp+212 holds the address of the 16-byte area at sp+160, used by the cache insert.
            // Register 19 starts as the node count and drops by one for each removed node.
            ctx->SetS32(2, ctx->GetS32(29) + 160);
            ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, ctx->GetU32(2));
            ctx->SetS32(3, 4784128);
        // Each attempt starts here. F0 receives a fixed constant and F1 the global counter at
        // +9036 converted to float. Once the constant is at most the counter, the search ends
        // through L_001b07d0. Each indirect test call below adds 1 to that counter, and nothing
        // here resets it.
        L_001b0638:
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9036));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            var t7 = ctx->Cop1Condition;
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));
            if (t7) goto L_001b07d0;
            // Every attempt restarts the cursor at the first node; sp+64 tracks the node before
            // the cursor.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
            // When bit 1 of the halfword at first node +30 is set, the index is 0, so the first
            // node is tried. Otherwise the index is sub_00262AF0's result modulo register 19 when
            // it is below register 30, else modulo register 30. A zero divisor gives index 0.
            // Example: 19 = 5, 30 = 3, result 7 → 7 mod 3 = 1.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 30));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            var t8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // From here register 17 is the acceptance flag; any failed check clears it.
            ctx->SetS32(17, 1);
            if (!t8) {
                ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(30) ? 1UL : 0);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    var t9 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (t9) goto L_001b06f0;
                    ctx->SetU64(31, 1770764);
                    sub_00262AF0(ctx, ram);
                    var a0_9 = ctx->GetU32(2);
                    var a1_2 = ctx->GetU32(19);
                    // Division is unsigned; of LO and HI, only the remainder in HI is used, as the
                    // index.
                    if (a1_2 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)a0_9; }
                    else { ctx->LO = (ulong)(int)(a0_9 / a1_2); ctx->HI = (ulong)(int)(a0_9 % a1_2); }
                    if (ctx->GetU64(19) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetS32(2, ctx->GetS32(29) + 64);
                    goto L_001b0758;
                }
                var t10 = ctx->GetU64(30) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (t10) goto L_001b06f0;
                ctx->SetU64(31, 1770804);
                sub_00262AF0(ctx, ram);
                var a0_11 = ctx->GetU32(2);
                var a1_3 = ctx->GetU32(30);
                if (a1_3 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)a0_11; }
                else { ctx->LO = (ulong)(int)(a0_11 / a1_3); ctx->HI = (ulong)(int)(a0_11 % a1_3); }
                if (ctx->GetU64(30) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(3, ctx->HI);
                ctx->SetS32(2, ctx->GetS32(29) + 64);
                goto L_001b0758;
            }
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        L_001b06f0:
            ctx->SetS32(2, ctx->GetS32(29) + 64);
        L_001b0758:
            var t11 = ctx->GetS64(3) <= 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216, ctx->GetU32(2));
            if (!t11) {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            L_001b0770:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
                var t12 = !(ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
                if (t12) goto L_001b0770;
            }
            // Register 16 is the payload at cursor+8. The code uses these payload fields: +0
            // float, +8 and +12 words, +16 signed 16-bit key, +18 and +20 halfwords, +22 flag
            // bits.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 180));
            ctx->SetS32(16, ctx->GetS32(2) + 8);
            ctx->SetU64(31, 1770896);
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 16));
            // sub_00255750 receives the word at owner+180 and the key. A zero result rejects the
            // node. Otherwise the word at +28 of the object addressed by result+232 must equal
            // payload+12, or the node is rejected.
            sub_00255750(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));
            }
            else {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                goto L_001b08a8;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
            ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(4));
            if (ctx->GetU64(3) != 0) {
                ctx->SetU64(17, ctx->GetU64(0));
            }
        L_001b08a8:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1770944);
            ctx->SetS32(6, 8);
            // sub_0047C480 receives sp+64, 0 and 8. Then the halfword at sp+64 becomes 1, and the
            // halfword at sp+66 becomes 1 when flag bit 0 is set.
            sub_0047C480(ctx, ram);
            ctx->SetS32(3, 1);
            var t13 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64, (ushort)ctx->GetU32(3));
            if (!t13) {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 22));
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 66, (ushort)ctx->GetU32(3));
                }
                // The first test runs only when the halfword at +20 is nonzero and flag bit 3 is
                // clear; otherwise register 17 stays 1.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 20));
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 22));
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    var t14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(16) + 16);
                    if (!t14) {
                        ctx->SetS32(17, ctx->GetS32(29) + 80);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1771024);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        // sub_001E5720 and sub_001E5700 probe the structure at sp with the key
                        // into sp+80 and sp+112. Differing words mean a cached entry exists, and
                        // word +4 of the entry from sub_001E5780 becomes the result without a
                        // call.
                        sub_001E5720(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 112);
                        ctx->SetU64(31, 1771036);
                        ctx->SetS32(5, ctx->GetS32(29) + 4);
                        sub_001E5700(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                        if (ctx->GetU64(3) == ctx->GetU64(2)) {
                            // The owner's table at +80 supplies a signed 16-bit offset, added to
                            // the owner pointer to form register 4, and at +84 the function
                            // address. The counter at +9036 is incremented and stored before the
                            // call.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 80));
                        }
                        else {
                            ctx->SetU64(31, 1771060);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_001E5780(ctx, ram);
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                            goto L_001b0ad4;
                        }
                        ctx->SetS32(9, 4784128);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 9036));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 80));
                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 20));
                        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 16));
                        var fp_9 = ctx->GetU32(2);
                        ctx->SetU64(31, 1771120);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 9036, (uint)ctx->GetU64(3));
                        RuntimeDispatcher.CallIndirect(fp_9, ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                        // The first test's result becomes register 17 and is later written into
                        // the cache entry's word +4.
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 1771144);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        // A second probe fills sp+128 and sp+144. Equal words, or an existing
                        // entry whose key exceeds this key, set register 21. sub_001E5710 and
                        // sub_001E57D0 then insert the key with a zeroed word at sp+196.
                        sub_001E5790(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                        ctx->SetU64(31, 1771156);
                        ctx->SetS32(5, ctx->GetS32(29) + 4);
                        sub_001E5700(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                        if (ctx->GetU64(3) == ctx->GetU64(2)) {
                            ctx->SetS32(21, 1);
                        }
                        else {
                            ctx->SetU64(31, 1771180);
                            ctx->SetS32(4, ctx->GetS32(29) + 128);
                            sub_001E5780(ctx, ram);
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 16));
                            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                ctx->SetS32(21, 1);
                            }
                        }
                        var t15 = ctx->GetU64(21) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(29) + 176);
                        if (!t15) {
                            ctx->SetU64(31, 1771216);
                            ctx->SetS32(5, ctx->GetS32(29) + 128);
                            sub_001E5710(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212));
                            ctx->SetS32(6, ctx->GetS32(29) + 176);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196, ctx->GetU32(0));
                            ctx->SetS32(7, ctx->GetS32(29) + 192);
                            ctx->SetU64(31, 1771248);
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 192, (ushort)ctx->GetU32(3));
                            sub_001E57D0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(2));
                        }
                        ctx->SetU64(31, 1771264);
                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                        sub_001E5780(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));
                    }
                }
            L_001b0ad4:
                var t16 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                if (t16) goto L_001b0ea4;
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 22));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                var t17 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, 1);
                if (!t17) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 80));
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9036));
                    ctx->SetS32(9, 4784128);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 80));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 16));
                    ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216));
                    var fp_17 = ctx->GetU32(2);
                    ctx->SetU64(31, 1771352);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 9036, (uint)ctx->GetU64(3));
                    RuntimeDispatcher.CallIndirect(fp_17, ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // A zero second-test result rejects. A nonzero one is accepted when the halfword
                // at owner+1352 is 0 or 3. Otherwise the float at payload+0 must not be below the
                // global at +8984; for example, 1.5 against 2.0 rejects.
                var t18 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!t18) {
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 1352));
                    var t19 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(uint)ctx->GetU32(2) << 16);
                    if (!t19) {
                        ctx->SetS32(3, ctx->GetS32(3) >> 16);
                        ctx->SetS32(2, 3);
                        if (!(ctx->GetU64(3) == ctx->GetU64(2))) goto L_001b0c6c;
                    }
                    ctx->SetS32(4, 1);
                L_001b0c6c:
                    var t20 = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, 4784128);
                    if (t20) goto L_001b0ca4;
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8984));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    var t21 = ctx->Cop1Condition;
                    if (!t21) goto L_001b0ca4;
                }
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            L_001b0ca4:
                var t22 = !(ctx->GetU64(17) == ctx->GetU64(0));
                ctx->SetS32(3, 4784128);
                if (t22) goto L_001b13e4;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        // Unlinks the rejected node: word 0 is next and word 1 is prev. The node is found through
        // next's prev link, and the prev and next links are joined. A nonzero node is then passed
        // to sub_003C0540.
        L_001b0ea4:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            var t23 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
            if (!t23) {
                ctx->SetU64(31, 1771500);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
            }
            // One fewer candidate remains; the search retries while any are left and otherwise
            // leaves with register 17 at 0.
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            var t24 = !(ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(2));
            if (t24) goto L_001b13e0;
            var t25 = ctx->GetS64(19) > 0;
            ctx->SetS32(3, 4784128);
            if (t25) goto L_001b0638;
        L_001b13e0:
            ctx->SetS32(3, 4784128);
        L_001b13e4:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9004));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                var t26 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                if (t26) goto L_001b1598;
            }
            var t27 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            if (t27) goto L_001b1560;
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            ctx->SetU64(31, 1771572);
            ctx->SetS32(16, ctx->GetS32(16) + 8);
            sub_001E5698(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            goto L_001b15ac;
        // Counter-limit exit: the out flag at the saved pointer becomes 1, the local structure is
        // released the same way, and the result is 0.
        L_001b07d0:
            ctx->SetS32(2, 1);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1771600);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            sub_001E5698(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L_001b15ac;
        L_001b1560:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        L_001b1598:
            ctx->SetU64(31, 1771620);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5698(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
    L_001b15ac:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetS32(29, ctx->GetS32(29) + 384);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
