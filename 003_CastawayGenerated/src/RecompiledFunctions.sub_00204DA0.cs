/*
 * Looks up an item by a 1-based 16-bit index in a vector of word pointers, whose begin and end
 * words sit at offsets 0 and 4 of the object passed in r4. It then answers a query chosen by the
 * low 16 bits of r6 and returns the answer in r2. Query codes 0 to 10 go through a word table in
 * guest memory whose entries are guest addresses, and each address is mapped to a local label.
 * Branches read signed halfword fields of the item, search a global vector, or call through
 * function tables after adding a signed 16-bit adjustment to the object pointer. A missing item, a
 * null lookup or an out-of-range code yields 0, and r16-r18 and r31 are saved in a 64-byte frame
 * and restored on each path that reaches the epilogue.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00204DA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, nothing else here runs and no
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00204DA0u, ctx, ram)) return;

        // Shifting left then arithmetic right by 16 keeps only the sign-extended low halfword, so
        // 0x0001FFFF becomes -1; r5 is treated the same way just below.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        // r3 now holds the query code used for the jump table after the item is found.
        ctx->SetS32(3, ctx->GetS32(6) >> 16);
        // The callee-saved registers are stored before any branch because r16, r17 and r18 are
        // reused as scratch below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // r6 keeps the container pointer, because r4 is overwritten by the begin word.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero or negative index skips the lookup and leaves no item.
        if (!(ctx->GetS64(5) <= 0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // The element count is (end - begin) >> 2. With begin 0x1000 and end 0x1010 the count
            // is 4, so index 4 passes and index 5 fails.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1u : 0u);
            bool inRange = ctx->GetU64(2) == ctx->GetU64(0);
            // The index is made 0-based on both paths, but only L0 uses it.
            ctx->SetS32(2, ctx->GetS32(5) + -1);
            if (inRange) goto L0;
        }
        // r17 = 0 marks "no item" and makes the result 0 below.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        goto L1;
    // The word at begin + (index - 1) * 4 becomes the selected item in r17.
    L0:
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    L1:
        if (!(ctx->GetU64(7) == ctx->GetU64(0))) Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
        if (ctx->GetU64(17) == ctx->GetU64(0)) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else {
            // The compare is unsigned, so only codes 0 to 10 reach the table.
            ctx->SetU64(2, ctx->GetU64(3) < 11ul ? 1u : 0u);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // The table base is 4980736 - 25408 = 4955328, and code 3 reads the word at
                // 4955340.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -25408);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                switch (ctx->GetU32(4)) {
                case 0x00204E34u: goto L2;
                case 0x00204E98u: goto L3;
                case 0x00204EECu: goto L4;
                case 0x00204EF4u: goto L5;
                case 0x00204F48u: goto L6;
                case 0x00204F94u: goto L7;
                case 0x00204FECu: goto L9;
                case 0x00205028u: goto L11;
                // A table entry that matches no local label is passed to the dispatcher, and this
                // method returns without running its epilogue.
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                }
            // Code path L2 scans a global pointer vector for an entry whose word 236 equals word
            // 12 of the item.
            L2:
                ctx->SetS32(2, 5308416);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // The uint addition wraps, so this reads the word at 5308416 - 22908.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8272u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8276u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(6, ctx->GetS32(2) >> 2);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // An empty or inverted begin/end pair skips the scan and leaves r7 = 0.
                if (!(ctx->GetS64(6) <= 0)) {
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                do {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(8, ctx->GetS32(8) + 1);
                    // Null entries are skipped and still count toward the r8 < r6 bound.
                    if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        if (ctx->GetU64(3) == ctx->GetU64(2)) {
                            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                            break;
                        }
                    }
                    ctx->SetU64(2, ctx->GetS64(8) < ctx->GetS64(6) ? 1u : 0u);
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            // Without a match the result is 0. Otherwise it is the signed halfword at offset 192
            // of the matched entry.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(7) == ctx->GetU64(0)) goto L12;
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 192u));
            goto L12;
            L3:
                ctx->SetS32(2, 5308416);
                // Same global base as L2, read at 5308416 - 22860. Word 12 of that object points
                // to its function table.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                // Before each call, r31 is set to the guest return address that follows the call.
                ctx->SetU64(31, 2117300ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // Calls the function at table+28 with r4 = the object plus the signed adjustment
                // at table+24. A null result returns 0.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    goto L12;
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Word 12 of the item is read into r4 before r17 is overwritten by the adjusted
                // pointer of the returned object.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 104u));
                ctx->SetS32(16, ctx->GetS32(16) + 104);
                ctx->SetU64(31, 2117332ul);
                ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(17));
                sub_001D9E90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2117348ul);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // The second call goes through the returned object's table entry at 108, with r5
                // set to the result of sub_001D9E90. Its r2 becomes this method's result.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                // r16 is restored here because the jump to L13 skips the restore at L12.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                goto L13;
            L4:
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 182u));
                goto L12;
            L5:
                ctx->SetS32(3, ctx->GetS32(6) + 176);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 176u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(16) == ctx->GetU64(2)) {
                    goto L11;
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true) {
                    // Each element's table entry at 108 is called with r5 = word 8 of the item.
                    // The first non-zero result sends that element to L10.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
                    ctx->SetU64(31, 2117416ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        goto L10;
                    }
                    // The end word is reread after every call rather than kept in a register.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(16) == ctx->GetU64(2)) {
                        break;
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto L12;
            L6:
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 188u));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(5) == ctx->GetU64(0)) goto L12;
                ctx->SetU64(31, 2117468ul);
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                // sub_002517A8 receives the container in r4 and that halfword in r5. A null result
                // returns 0.
                sub_002517A8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(16) == ctx->GetU64(0)) goto L12;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                ctx->SetU64(31, 2117500ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // A zero result from the table entry at 188 returns 0 before the second call.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    goto L12;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // L6 calls the entry at 308 and L7 calls the entry at 324, and both share the call
                // at L8.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308u));
                goto L8;
            L7:
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 188u));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(5) == ctx->GetU64(0)) goto L12;
                ctx->SetU64(31, 2117544ul);
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                sub_002517A8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(16) == ctx->GetU64(0)) goto L12;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                ctx->SetU64(31, 2117576ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    goto L12;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 320u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 324u));
            L8:
                ctx->SetU64(31, 2117604ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // Any non-zero call result becomes 1, and zero stays 0.
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
                goto L12;
            L9:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28u));
                goto L12;
                }
                ctx->SetU64(31, 2117632ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00201DE0(ctx, ram);
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28u));
                goto L12;
            L10:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                ctx->SetU64(31, 2117660ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // Only the sign-extended low 16 bits of the call result are returned, so
                // 0x0001FFFF becomes -1.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                ctx->SetS32(2, ctx->GetS32(2) >> 16);
                goto L12;
            L11:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else {
                // Codes of 11 or more return 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
    // The epilogue reloads r16-r18 and r31 from the same offsets used at entry, then pops the
    // 64-byte frame.
    L12:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    L13:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control returns through the restored r31, with the answer left in r2.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
