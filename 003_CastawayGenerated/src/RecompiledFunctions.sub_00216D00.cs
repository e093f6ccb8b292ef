/*
 * Runs the routine at 0x216D00 against the emulated CPU state in ctx and the guest memory in ram.
 * It builds a 240-byte stack frame and saves the callee registers there. It sets a word at
 * 0x490000+10300 to 1 and then branches on the word at offset 12 of the second argument. When that
 * word is 1 or 2, eight 16-bit fields of the first argument go to sub_00215D90, and each set bit
 * of a 96-bit bitmap at the first argument drives one sub_001B71B8 call on a 16-bit array. Any
 * other value fills a local bitmap and buffer through sub_00218F68, runs a counted loop over
 * sub_001B71B8 and sub_002176F0, and reads the same eight fields back through sub_00215868. Every
 * path past the entry check clears the flag word, restores the registers and returns through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
/// <summary>
/// Inputs arrive in r4 and r5 as guest addresses. r4 points to an object with a three-word bitmap
/// at offset 0, a begin/end pointer pair at offsets 12 and 16, and eight 16-bit fields at offsets
/// 30 to 44. r5 points to an object whose word at offset 12 selects the path.
/// </summary>
public static unsafe void sub_00216D00(CpuContext* ctx, byte* ram) {
    // When RuntimeDispatcher.CheckEntry returns true for entry 0x216D00, the whole body is
    // skipped. This happens before the frame is built and before the flag word is touched, so
    // nothing below has run.
    if (RuntimeDispatcher.CheckEntry(0x216d00u, ctx, ram)) return;
    // Frame layout: bytes 0 to 79 hold locals (bitmaps, iterator records and a small element
    // record), and bytes 80 to 239 hold the saved r31 and the 128-bit r16 to r23 and r30. The
    // epilogue adds back exactly 240.
    ctx->SetS32(29, ctx->GetS32(29) + -240);
    ctx->SetS32(3, 1);
    // Each callee register is stored before its first reuse. r16 is saved here before the copy of
    // the first argument overwrites it, and r21 and r30 are saved before their own copies below.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
    // r16 keeps the first argument for the whole routine; adding r0, which reads as zero, makes
    // this a plain copy. r21 below keeps the second argument the same way.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
    ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
    // r5 is free to reuse here because r21 already holds the second argument. r30 then keeps
    // 0x490000, the base of the flag word at +10300, for the exit paths that clear it.
    ctx->SetS32(5, 4784128); // 0x490000
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
    ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
    // The path selector is the word at offset 12 of the second argument, held in r6.
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12));
    // XOR with 1, and then with 2, gives zero only on a match. Values 1 and 2 fall through to the
    // field export. Any other value, including 0, jumps to L17 with r5 set to the frame base.
    ctx->SetU64(2, ctx->GetU64(6) ^ 1);
    var b_0216D00 = ctx->GetU64(2) == ctx->GetU64(0);
    // The flag word is set to 1 before the branch, so both paths run with it raised.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10300, ctx->GetU32(3));
    if (!b_0216D00) {
        ctx->SetU64(2, ctx->GetU64(6) ^ 2);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            goto L17_216DF8;
        }
    }
    // Mode 1 or 2: each of the eight signed 16-bit fields at offsets 30 to 44 goes to sub_00215D90
    // as r6, with the object in r4 and a fixed id in r5. The pairs are 30:8, 32:25, 34:29, 36:34,
    // 38:1, 40:0, 42:66 and 44:39, the same pairs the other path uses when it reads the fields
    // back.
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, 8);
    // Every call site here loads r31 with its own fixed value first. r31 is the register the
    // epilogue passes to RuntimeDispatcher.OnReturn, and it is restored from the frame before
    // that.
    ctx->SetU64(31, 2190704);
    // r19 is the address of the begin/end pair at offset 12 and stays unchanged across the calls.
    // It becomes the second word of each iterator record built below.
    ctx->SetS32(19, ctx->GetS32(16) + 12);
    sub_00215D90(ctx, ram);
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 32));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2190720);
    ctx->SetS32(5, 25);
    sub_00215D90(ctx, ram);
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 34));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2190736);
    ctx->SetS32(5, 29);
    sub_00215D90(ctx, ram);
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 36));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2190752);
    ctx->SetS32(5, 34);
    sub_00215D90(ctx, ram);
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 38));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2190768);
    ctx->SetS32(5, 1);
    sub_00215D90(ctx, ram);
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 40));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2190784);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    sub_00215D90(ctx, ram);
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 42));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2190800);
    ctx->SetS32(5, 66);
    sub_00215D90(ctx, ram);
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 44));
    ctx->SetS32(5, 39);
    ctx->SetU64(31, 2190816);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_00215D90(ctx, ram);
    // Finds the lowest set bit of the three bitmap words at the first argument. r6 counts words 0
    // to 2, r5 walks their addresses, and r8 becomes -65536 | 65535 = -1, the not-found value. A
    // hit leaves through L14 as r4 = word * 32 + bit; no hit leaves r4 = -1. Example: words {0,
    // 0x100, x} give word 1, bit 8, so r4 = 40.
    ctx->SetS32(8, -65536);
    ctx->SetS32(22, ctx->GetS32(29) + 16);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(8, ctx->GetU64(8) | 65535);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    bool u_0216D00;
    do {
        // An all-zero word skips the bit scan, bumps the word counter and moves to the next word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(6, ctx->GetS32(6) + 1);
        } else {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, 7);
            bool s_0216d3c;
            // The scan tests the low byte. When that byte is zero, r2 shifts right by one and the
            // offset r4 grows by one, which keeps word bit = r4 + byte bit. Example 0x100: one
            // shift gives 0x80 with r4 = 1. Bits 0 to 6 are clear, so r3 = 8, and bit 7 replaces
            // it with r7 = 7, giving 1 + 7 = 8.
            do {
                ctx->SetU64(3, ctx->GetU64(2) & 255);
                var c_0216D3C = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
                if (!c_0216D3C) {
                    // Each test checks one bit of the byte in r3 while the next mask is already
                    // put into r2. The first set bit among 0 to 6 sets r3 to its position, 0 to 6.
                    ctx->SetU64(2, ctx->GetU64(3) & 1);
                    var d_0216D3C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 2);
                    if (!d_0216D3C) {
                        var x_0216D3c = 1;
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (x_0216D3c != 0) goto L0_216D58;
                    }
                    var e_0216D3C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 4);
                    if (!e_0216D3C) {
                        var x_0216D3c0 = 1;
                        ctx->SetS32(3, 1);
                        if (x_0216D3c0 != 0) goto L0_216D58;
                    }
                    var f_0216D3C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 8);
                    if (!f_0216D3C) {
                        var x_0216D3c1 = 1;
                        ctx->SetS32(3, 2);
                        if (x_0216D3c1 != 0) goto L0_216D58;
                    }
                    var g_0216D3C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 16);
                    if (!g_0216D3C) {
                        var x_0216D3c2 = 1;
                        ctx->SetS32(3, 3);
                        if (x_0216D3c2 != 0) goto L0_216D58;
                    }
                    var h_0216D3C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 32);
                    if (!h_0216D3C) {
                        var x_0216D3c3 = 1;
                        ctx->SetS32(3, 4);
                        if (x_0216D3c3 != 0) goto L0_216D58;
                    }
                    var i_0216D3C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 64);
                    if (!i_0216D3C) {
                        var x_0216D3c4 = 1;
                        ctx->SetS32(3, 5);
                        if (x_0216D3c4 != 0) goto L0_216D58;
                    }
                    var j_0216D3C = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 128);
                    if (!j_0216D3C) {
                        var x_0216D3c5 = 1;
                        ctx->SetS32(3, 6);
                        if (x_0216D3c5 != 0) goto L0_216D58;
                    }
                    // If none of bits 0 to 6 is set, r3 = 8. It is replaced by 7 (taken from r7)
                    // when bit 7, already masked into r2, is set.
                    ctx->SetS32(3, 8);
                    if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(7));
                    L0_216D58: ;
                    var x_0216D3C = 1;
                    // Adding the byte-local position to the shift count gives the bit position
                    // within the whole word.
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    if (x_0216D3C != 0) goto L1_216D60;
                }
                s_0216d3c = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
            } while (s_0216d3c);
            // Reached only when r2 shifts down to zero without a set bit in its low byte. r3 = -1
            // then reports no bit in this word.
            ctx->SetS32(3, -65536);
            ctx->SetU64(3, ctx->GetU64(3) | 65535);
            L1_216D60: ;
            // r2 is prepared as word index * 32. A result other than -1 is added to it at L14; a
            // -1 result counts the word as empty and moves on.
            bool t_0216D3C = !(ctx->GetU64(3) == ctx->GetU64(8));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 5));
            if (t_0216D3C) goto L14_216E9C;
            ctx->SetS32(6, ctx->GetS32(6) + 1);
        }
        // The search stops after word 2, with r5 stepping 4 bytes per word. If no word yields a
        // bit, r4 = -1 when control reaches L2.
        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 3 ? 1 : 0));
        u_0216D00 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 4);
    } while (u_0216D00);
    ctx->SetS32(4, -65536);
    ctx->SetU64(4, ctx->GetU64(4) | 65535);
    L2_216DDC: ;
    // ~r4 is zero only when r4 = -1. So r2 becomes the found bit index, or 72 when the bitmap has
    // no set bit. 72 is the end position used by every iterator record in this routine.
    ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(4)));
    ctx->SetS32(2, 72);
    if (ctx->GetU64(3) != 0) ctx->SetU64(2, ctx->GetU64(4));
    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
    // Builds the iterator record at sp+0: {bitmap address, address of the begin/end pair, current
    // bit index, ordinal 0}.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(19));
    ctx->SetU64(31, 2191100);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
    // sub_00218F68 receives the first argument in r4, the second argument in r5 and the record
    // address in r6.
    sub_00218F68(ctx, ram);
    // The same lowest-bit search runs again after sub_00218F68, so the start position comes from
    // the bitmap as it stands then. A hit leaves through L13 to L5.
    ctx->SetS32(8, -65536);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(8, ctx->GetU64(8) | 65535);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    bool an_0216E14;
    do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(6, ctx->GetS32(6) + 1);
        } else {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, 7);
            bool al_0216e50;
            do {
                ctx->SetU64(3, ctx->GetU64(2) & 255);
                var v_0216E50 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
                if (!v_0216E50) {
                    ctx->SetU64(2, ctx->GetU64(3) & 1);
                    var w_0216E50 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 2);
                    if (!w_0216E50) {
                        var x_0216E50 = 1;
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (x_0216E50 != 0) goto L3_216E6C;
                    }
                    var y_0216E50 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 4);
                    if (!y_0216E50) {
                        var x_0216E500 = 1;
                        ctx->SetS32(3, 1);
                        if (x_0216E500 != 0) goto L3_216E6C;
                    }
                    var z_0216E50 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 8);
                    if (!z_0216E50) {
                        var x_0216E501 = 1;
                        ctx->SetS32(3, 2);
                        if (x_0216E501 != 0) goto L3_216E6C;
                    }
                    var aa_0216E50 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 16);
                    if (!aa_0216E50) {
                        var x_0216E502 = 1;
                        ctx->SetS32(3, 3);
                        if (x_0216E502 != 0) goto L3_216E6C;
                    }
                    var ab_0216E50 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 32);
                    if (!ab_0216E50) {
                        var x_0216E503 = 1;
                        ctx->SetS32(3, 4);
                        if (x_0216E503 != 0) goto L3_216E6C;
                    }
                    var ac_0216E50 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 64);
                    if (!ac_0216E50) {
                        var x_0216E504 = 1;
                        ctx->SetS32(3, 5);
                        if (x_0216E504 != 0) goto L3_216E6C;
                    }
                    var ad_0216E50 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 128);
                    if (!ad_0216E50) {
                        var x_0216E505 = 1;
                        ctx->SetS32(3, 6);
                        if (x_0216E505 != 0) goto L3_216E6C;
                    }
                    ctx->SetS32(3, 8);
                    if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(7));
                    L3_216E6C: ;
                    var ak_0216E50 = 1;
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    if (ak_0216E50 != 0) goto L4_216E74;
                }
                al_0216e50 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
            } while (al_0216e50);
            ctx->SetS32(3, -65536);
            ctx->SetU64(3, ctx->GetU64(3) | 65535);
            L4_216E74: ;
            bool am_0216E50 = !(ctx->GetU64(3) == ctx->GetU64(8));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 5));
            if (am_0216E50) goto L13_216EB8;
            ctx->SetS32(6, ctx->GetS32(6) + 1);
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 3 ? 1 : 0));
        an_0216E14 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 4);
    } while (an_0216E14);
    ctx->SetS32(4, -65536);
    ctx->SetU64(4, ctx->GetU64(4) | 65535);
    L5_216EEC: ;
    // Maps -1 to 72 in the same way as at L2.
    ctx->SetS32(2, 72);
    ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(4)));
    if (ctx->GetU64(3) != 0) ctx->SetU64(2, ctx->GetU64(4));
    // Sets the loop constants: r17 = -1 is the not-found marker for the advance step, r18 = r19 is
    // the pair address, and r20 = 72 is the end index.
    ctx->SetS32(17, -65536);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
    ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));
    // The current iterator at sp+0 is rewritten with the fresh start index and ordinal 0 before
    // the loop.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
    ctx->SetS32(20, 72);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(19));
    ctx->SetU64(17, ctx->GetU64(17) | 65535);
    var x_0216DEC = 1;
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
    // The loop is entered at its end test, so a bitmap with no set bit runs the body zero times.
    if (x_0216DEC != 0) goto L11_216F70;
    L6_216FF4: ;
    var x_0216FF4 = 1;
    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
    if (x_0216FF4 != 0) goto L10_216F68;
    // Loop body. r3 holds the pair address. The element address is begin + 2 * ordinal because
    // elements are 16 bits wide; for example, ordinal 3 gives begin + 6. sub_001B71B8 gets the
    // second argument in r4, that address in r5 and 1 in r6.
    L7_217004: ;
    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
    ctx->SetS32(6, 1);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
    ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 1));
    ctx->SetU64(31, 2191420);
    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
    sub_001B71B8(ctx, ram);
    // Advances the iterator to the next set bit after the current index. r3 = index + 1 is split
    // into word r7 = r3 >> 5 and bit r3 & 31. r17 << bit keeps only the bits at or above that
    // position. Example: index 35 gives 36, which is word 1 (byte offset 4), bit 4, mask
    // 0xFFFFFFF0.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
    ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(3, ctx->GetS32(3) + 1);
    ctx->SetS32(7, (int)((uint)ctx->GetU32(3) >> 5));
    ctx->SetS32(2, (int)((uint)ctx->GetU32(7) << 2));
    ctx->SetU64(3, ctx->GetU64(3) & 31);
    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
    ctx->SetS32(3, (int)((uint)ctx->GetU32(17) << (int)((uint)ctx->GetU32(3) & 31)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
    // A next index of 96 or more gives word 3. That fails r7 < 3, so the scan is skipped and the
    // iterator goes to its end state.
    ctx->SetU64(4, (ulong)(ctx->GetU64(7) < 3 ? 1 : 0));
    var aq_0217A8 = ctx->GetU64(4) == ctx->GetU64(0);
    ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(3));
    if (!aq_0217A8) {
        ctx->SetS32(8, -65536);
        ctx->SetU64(8, ctx->GetU64(8) | 65535);
        bool be_0217ac;
        do {
            // The first word tested is the masked one; later words are loaded whole at the bottom
            // of this loop. A zero word moves on. A non-zero word is scanned with the same byte
            // and bit cascade, with r10 = 7 standing in for bit 7.
            var ar_0217AC = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (!ar_0217AC) {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(10, 7);
                bool bc_0217e8;
                do {
                    ctx->SetU64(6, ctx->GetU64(2) & 255);
                    var as_0217E8 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
                    if (!as_0217E8) {
                        ctx->SetU64(2, ctx->GetU64(6) & 1);
                        var at_0217E8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!at_0217E8) {
                            ctx->SetU64(2, ctx->GetU64(6) & 2);
                            var au_0217E8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, 1);
                            if (!au_0217E8) {
                                ctx->SetU64(2, ctx->GetU64(6) & 4);
                                var av_0217E8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(3, 2);
                                if (!av_0217E8) {
                                    ctx->SetU64(2, ctx->GetU64(6) & 8);
                                    var aw_0217E8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(3, 3);
                                    if (!aw_0217E8) {
                                        ctx->SetU64(2, ctx->GetU64(6) & 16);
                                        var ax_0217E8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(3, 4);
                                        if (!ax_0217E8) {
                                            ctx->SetU64(2, ctx->GetU64(6) & 32);
                                            var ay_0217E8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(3, 5);
                                            if (!ay_0217E8) {
                                                ctx->SetU64(2, ctx->GetU64(6) & 64);
                                                var az_0217E8 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(2, ctx->GetU64(6) & 128);
                                                if (!az_0217E8) {
                                                    var ba_0217E8 = 1;
                                                    ctx->SetS32(3, 6);
                                                    if (ba_0217E8 != 0) goto L8_217804;
                                                }
                                                ctx->SetS32(3, 8);
                                                if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(10));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        L8_217804: ;
                        var bb_0217E8 = 1;
                        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                        if (bb_0217E8 != 0) goto L9_21780C;
                    }
                    bc_0217e8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                } while (bc_0217e8);
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 65535);
                L9_21780C: ;
                bool bd_0217E8 = !(ctx->GetU64(3) == ctx->GetU64(8));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(7) << 5));
                // A found bit jumps to L6, which adds word index * 32 and continues at L10.
                if (bd_0217E8) goto L6_216FF4;
            }
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            ctx->SetS32(7, ctx->GetS32(7) + 1);
            ctx->SetU64(2, (ulong)(ctx->GetU64(7) < 3 ? 1 : 0));
            be_0217ac = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        } while (be_0217ac);
    }
    // Every remaining word was empty, so r3 = -1.
    ctx->SetS32(3, -65536);
    ctx->SetU64(3, ctx->GetU64(3) | 65535);
    L10_216F68: ;
    // No further bit: the iterator takes its end state, index 72 and ordinal = (end - begin) >> 1,
    // which is the element count. Example: begin 0x1000 and end 0x1010 give 8.
    if (ctx->GetU64(3) == ctx->GetU64(17)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4));
    } else {
        // Bit found: the new index is stored and the ordinal grows by one, so the ordinal counts
        // the set bits already visited.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        var bf_0218D4 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetU32(2));
        if (bf_0218D4 != 0) goto L11_216F70;
    }
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(20));
    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
    ctx->SetS32(3, ctx->GetS32(3) >> 1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetU32(3));
    // Builds the end record at sp+16: {bitmap, pair address, 72, element count}. The loop
    // continues while the current record's bitmap address or bit index differs from it. The
    // ordinals at +12 and +28 are not compared.
    L11_216F70: ;
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(18));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(20));
    // Element count = (end - begin) >> 1, using the words at offsets 16 and 12 of the first
    // argument.
    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
    ctx->SetS32(3, ctx->GetS32(3) >> 1);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
    var bg_0218FC = !(ctx->GetU64(4) == ctx->GetU64(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(3));
    if (!bg_0218FC) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto L12_21900C;
    }
    // r5 = 1 means the current record is not yet at the end.
    ctx->SetS32(5, 1);
    L12_21900C: ;
    bool bh_0218FC = !(ctx->GetU64(5) == ctx->GetU64(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
    // Either runs the body again for the next set bit, or clears the flag word and goes to the
    // epilogue.
    if (bh_0218FC) goto L7_217004;
    var bi_0218FC = 1;
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 10300, ctx->GetU32(0));
    if (bi_0218FC != 0) goto L30_219070;
    // L13, L14, L15 and L16 are the hit tails of the four bitmap searches. Each turns word index *
    // 32 (r2) plus bit (r3) into r4 and resumes at its own search's result step: L5, L2, L20 and
    // L23.
    L13_216EB8: ;
    var bj_0216EB8 = 1;
    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(3));
    if (bj_0216EB8 != 0) goto L5_216EEC;
    L14_216E9C: ;
    var bk_0216E9C = 1;
    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(3));
    if (bk_0216E9C != 0) goto L2_216DDC;
    L15_216DA0: ;
    var bl_0216DA0 = 1;
    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(3));
    if (bl_0216DA0 != 0) goto L20_216F3C;
    L16_216D98: ;
    var bm_0216D98 = 1;
    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(3));
    if (bm_0216D98 != 0) goto L23_2170F4;
    // Any other mode: clears a 96-bit local bitmap at sp+0 to sp+11 and three words at sp+12 to
    // sp+23. r23 keeps sp+12 for the final cleanup, and r6 = sp+48 is the record later passed to
    // sub_00218F68.
    L17_216DF8: ;
    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(6, ctx->GetS32(29) + 48);
    ctx->SetS32(23, ctx->GetS32(29) + 12);
    ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
    bool bn_0216DF8;
    do {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 3 ? 1 : 0));
        bn_0216DF8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 4);
    } while (bn_0216DF8);
    // r5 still holds the frame base it got before the jump, so these stores clear sp+12, sp+16 and
    // sp+20.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
    ctx->SetS32(2, ctx->GetS32(5) + 12);
    ctx->SetS32(10, -65536);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
    ctx->SetU64(11, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(10, ctx->GetU64(10) | 65535);
    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
    bool cb_0217f8;
    // Runs the lowest-bit search over the local bitmap, with r8 counting words, r7 walking them
    // and r10 = -1. r11 = sp and r12 = sp+12 become the first two words of the record below.
    do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        var bo_0217F8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(12, ctx->GetS32(11) + 12);
        if (!bo_0217F8) {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, 7);
            bool bz_0219f4;
            do {
                ctx->SetU64(4, ctx->GetU64(2) & 255);
                var bp_0219F4 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
                if (!bp_0219F4) {
                    ctx->SetU64(2, ctx->GetU64(4) & 1);
                    var bq_0219F4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!bq_0219F4) {
                        ctx->SetU64(2, ctx->GetU64(4) & 2);
                        var br_0219F4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, 1);
                        if (!br_0219F4) {
                            ctx->SetU64(2, ctx->GetU64(4) & 4);
                            var bs_0219F4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, 2);
                            if (!bs_0219F4) {
                                ctx->SetU64(2, ctx->GetU64(4) & 8);
                                var bt_0219F4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(3, 3);
                                if (!bt_0219F4) {
                                    ctx->SetU64(2, ctx->GetU64(4) & 16);
                                    var bu_0219F4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(3, 4);
                                    if (!bu_0219F4) {
                                        ctx->SetU64(2, ctx->GetU64(4) & 32);
                                        var bv_0219F4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(3, 5);
                                        if (!bv_0219F4) {
                                            ctx->SetU64(2, ctx->GetU64(4) & 64);
                                            var bw_0219F4 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(2, ctx->GetU64(4) & 128);
                                            if (!bw_0219F4) {
                                                var bx_0219F4 = 1;
                                                ctx->SetS32(3, 6);
                                                if (bx_0219F4 != 0) goto L18_219A08;
                                            }
                                            ctx->SetS32(3, 8);
                                            if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(9));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    L18_219A08: ;
                    var by_0219F4 = 1;
                    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                    if (by_0219F4 != 0) goto L19_219A10;
                }
                bz_0219f4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            } while (bz_0219f4);
            ctx->SetS32(3, -65536);
            ctx->SetU64(3, ctx->GetU64(3) | 65535);
            L19_219A10: ;
            bool ca_0219F4 = !(ctx->GetU64(3) == ctx->GetU64(10));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(8) << 5));
            if (ca_0219F4) goto L15_216DA0;
        }
        ctx->SetS32(8, ctx->GetS32(8) + 1);
        ctx->SetU64(2, (ulong)(ctx->GetU64(8) < 3 ? 1 : 0));
        cb_0217f8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(7) + 4);
    } while (cb_0217f8);
    ctx->SetS32(4, -65536);
    ctx->SetU64(4, ctx->GetU64(4) | 65535);
    L20_216F3C: ;
    // Maps -1 to 72, as in the other path.
    ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(4)));
    ctx->SetS32(2, 72);
    if (ctx->GetU64(3) != 0) ctx->SetU64(2, ctx->GetU64(4));
    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
    // Builds the record at sp+48: {sp, sp+12, start index or 72, 0}. sub_00218F68 gets the first
    // argument, the second argument and this record.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(11));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(12));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(2));
    ctx->SetU64(31, 2192152);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(0));
    sub_00218F68(ctx, ram);
    // The low byte of sub_00218F68's r2 result, sign-extended, becomes the count r19. For example,
    // 0x05 gives 5, and 0xFF gives -1, which skips the loop below.
    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 24));
    ctx->SetS32(8, -65536);
    ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetS32(19, ctx->GetS32(2) >> 24);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(8, ctx->GetU64(8) | 65535);
    // A third search over the local bitmap, as sub_00218F68 left it, sets the start of the
    // iterator at sp+32. A hit leaves through L16 to L23.
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    bool cv_0217a4;
    do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        var cc_0217A4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(10, ctx->GetS32(9) + 12);
        if (!cc_0217A4) {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, 7);
            bool ct_0217e0;
            do {
                ctx->SetU64(3, ctx->GetU64(2) & 255);
                var cd_0217E0 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
                if (!cd_0217E0) {
                    ctx->SetU64(2, ctx->GetU64(3) & 1);
                    var ce_0217E0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 2);
                    if (!ce_0217E0) {
                        var cf_0217E0 = 1;
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (cf_0217E0 != 0) goto L21_2177F0;
                    }
                    var cg_0217E0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 4);
                    if (!cg_0217E0) {
                        var ch_0217E0 = 1;
                        ctx->SetS32(3, 1);
                        if (ch_0217E0 != 0) goto L21_2177F0;
                    }
                    var ci_0217E0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 8);
                    if (!ci_0217E0) {
                        var cj_0217E0 = 1;
                        ctx->SetS32(3, 2);
                        if (cj_0217E0 != 0) goto L21_2177F0;
                    }
                    var ck_0217E0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 16);
                    if (!ck_0217E0) {
                        var cl_0217E0 = 1;
                        ctx->SetS32(3, 3);
                        if (cl_0217E0 != 0) goto L21_2177F0;
                    }
                    var cm_0217E0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 32);
                    if (!cm_0217E0) {
                        var cn_0217E0 = 1;
                        ctx->SetS32(3, 4);
                        if (cn_0217E0 != 0) goto L21_2177F0;
                    }
                    var co_0217E0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 64);
                    if (!co_0217E0) {
                        var cp_0217E0 = 1;
                        ctx->SetS32(3, 5);
                        if (cp_0217E0 != 0) goto L21_2177F0;
                    }
                    var cq_0217E0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 128);
                    if (!cq_0217E0) {
                        var cr_0217E0 = 1;
                        ctx->SetS32(3, 6);
                        if (cr_0217E0 != 0) goto L21_2177F0;
                    }
                    ctx->SetS32(3, 8);
                    if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(7));
                    L21_2177F0: ;
                    var cs_0217E0 = 1;
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    if (cs_0217E0 != 0) goto L22_2177F8;
                }
                ct_0217e0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
            } while (ct_0217e0);
            ctx->SetS32(3, -65536);
            ctx->SetU64(3, ctx->GetU64(3) | 65535);
            L22_2177F8: ;
            bool cu_0217E0 = !(ctx->GetU64(3) == ctx->GetU64(8));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 5));
            if (cu_0217E0) goto L16_216D98;
        }
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 3 ? 1 : 0));
        cv_0217a4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 4);
    } while (cv_0217a4);
    ctx->SetS32(4, -65536);
    ctx->SetU64(4, ctx->GetU64(4) | 65535);
    L23_2170F4: ;
    ctx->SetS32(3, 72);
    ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(4)));
    if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(4));
    // Builds the iterator at sp+32: {sp, sp+12, start index or 72, ordinal 0}. r17 counts passes
    // starting at 0.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(9));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(10));
    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
    bool cw_0217A4 = ctx->GetS64(19) <= 0;
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
    // Runs exactly r19 times when r19 > 0. The end test uses only the counter, not the iterator's
    // end state.
    if (!cw_0217A4) {
        ctx->SetS32(18, -65536);
        ctx->SetS32(22, ctx->GetS32(29) + 64);
        ctx->SetS32(20, ctx->GetS32(29) + 32);
        ctx->SetU64(18, ctx->GetU64(18) | 65535);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        bool dv_0217a4;
        do {
            ctx->SetS32(5, ctx->GetS32(29) + 68);
            ctx->SetS32(6, 1);
            // Each pass builds an element at sp+64: the current bit index as a word, plus a 16-bit
            // field at sp+68 cleared to 0.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2192480);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
            // sub_001B71B8 receives the second argument, the 16-bit field at sp+68 and the count
            // 1. Then sub_002176F0 receives the first argument and the whole element at sp+64.
            sub_001B71B8(ctx, ram);
            // The pass counter is incremented between the two calls. The continue test later
            // compares it with r19 as signed 64-bit values.
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2192496);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            sub_002176F0(ctx, ram);
            // Advances the sp+32 iterator by the same word and bit split as the earlier advance.
            // Here r18 = -1 is the shift source and r6 is the word index.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetS32(6, (int)((uint)ctx->GetU32(3) >> 5));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 2));
            ctx->SetU64(3, ctx->GetU64(3) & 31);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(18) << (int)((uint)ctx->GetU32(3) & 31)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(6) < 3 ? 1 : 0));
            var cx_0217A4 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(3));
            if (!cx_0217A4) {
                ctx->SetS32(7, -65536);
                ctx->SetU64(7, ctx->GetU64(7) | 65535);
                bool dr_0219fc;
                do {
                    var cy_0219FC = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!cy_0219FC) {
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        // The continue flag r9 = (count < r19) is computed on the found path here,
                        // and again on the not-found path, before the iterator words are updated.
                        ctx->SetU64(9, (ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1 : 0));
                        ctx->SetS32(8, 7);
                        bool dp_0219fc;
                        do {
                            ctx->SetU64(3, ctx->GetU64(2) & 255);
                            var cz_0219FC = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
                            if (!cz_0219FC) {
                                ctx->SetU64(2, ctx->GetU64(3) & 1);
                                var da_0219FC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 2);
                                if (!da_0219FC) {
                                    var db_0219FC = 1;
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (db_0219FC != 0) goto L24_219A40;
                                }
                                var dc_0219FC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 4);
                                if (!dc_0219FC) {
                                    var dd_0219FC = 1;
                                    ctx->SetS32(3, 1);
                                    if (dd_0219FC != 0) goto L24_219A40;
                                }
                                var de_0219FC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 8);
                                if (!de_0219FC) {
                                    var df_0219FC = 1;
                                    ctx->SetS32(3, 2);
                                    if (df_0219FC != 0) goto L24_219A40;
                                }
                                var dg_0219FC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 16);
                                if (!dg_0219FC) {
                                    var dh_0219FC = 1;
                                    ctx->SetS32(3, 3);
                                    if (dh_0219FC != 0) goto L24_219A40;
                                }
                                var di_0219FC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 32);
                                if (!di_0219FC) {
                                    var dj_0219FC = 1;
                                    ctx->SetS32(3, 4);
                                    if (dj_0219FC != 0) goto L24_219A40;
                                }
                                var dk_0219FC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 64);
                                if (!dk_0219FC) {
                                    var dl_0219FC = 1;
                                    ctx->SetS32(3, 5);
                                    if (dl_0219FC != 0) goto L24_219A40;
                                }
                                var dm_0219FC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 128);
                                if (!dm_0219FC) {
                                    var dn_0219FC = 1;
                                    ctx->SetS32(3, 6);
                                    if (dn_0219FC != 0) goto L24_219A40;
                                }
                                ctx->SetS32(3, 8);
                                if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(8));
                                L24_219A40: ;
                                var do_0219FC = 1;
                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                                if (do_0219FC != 0) goto L25_219A48;
                            }
                            dp_0219fc = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        } while (dp_0219fc);
                        ctx->SetS32(3, -65536);
                        ctx->SetU64(3, ctx->GetU64(3) | 65535);
                        L25_219A48: ;
                        bool dq_0219FC = !(ctx->GetU64(3) == ctx->GetU64(7));
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 5));
                        if (dq_0219FC) goto L27_219ADC;
                    }
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 3 ? 1 : 0));
                    dr_0219fc = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                } while (dr_0219fc);
            }
            ctx->SetS32(3, -65536);
            ctx->SetU64(9, (ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1 : 0));
            ctx->SetU64(3, ctx->GetU64(3) | 65535);
            // A found bit stores the new index and bumps the ordinal. A -1 result goes to L28.
            L26_2170FC: ;
            bool ds_0219fc = ctx->GetU64(3) == ctx->GetU64(18);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
            if (ds_0219fc) goto L28_2171B0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            var dt_0219FC = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(2));
            if (dt_0219FC != 0) goto L29_21715C;
            L27_219ADC: ;
            var du_0219DC = 1;
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
            if (du_0219DC != 0) goto L26_2170FC;
            // End state for the local iterator: index 72 and ordinal = (end - begin) >> 1, using
            // the words at sp+12 and sp+16.
            L28_2171B0: ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            ctx->SetS32(5, 72);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(5));
            L29_21715C: ;
            // The next pass reloads the index from sp+40, so it always sees the value just stored.
            dv_0217a4 = !(ctx->GetU64(9) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        } while (dv_0217a4);
    }
    // sub_00218DB0 receives the first argument in both r4 and r5.
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2192860);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_00218DB0(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2192872);
    ctx->SetS32(5, 8);
    // Reads the eight fields back: sub_00215868(first argument, id) returns an address in r2, and
    // the 16-bit value there is stored at the matching offset. The calls run in a different order
    // from the export, but each id lands at the same offset; for example, id 34 goes to offset 36
    // and id 1 to offset 38.
    sub_00215868(ctx, ram);
    // The 16-bit value is zero-extended into r3 before it is stored, so the store keeps exactly
    // the 16 bits read.
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, 25);
    ctx->SetU64(31, 2192892);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 30, (ushort)ctx->GetU32(3));
    sub_00215868(ctx, ram);
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, 29);
    ctx->SetU64(31, 2192912);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 32, (ushort)ctx->GetU32(3));
    sub_00215868(ctx, ram);
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, 1);
    ctx->SetU64(31, 2192932);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 34, (ushort)ctx->GetU32(3));
    sub_00215868(ctx, ram);
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 2192952);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 38, (ushort)ctx->GetU32(3));
    sub_00215868(ctx, ram);
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, 34);
    ctx->SetU64(31, 2192972);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 40, (ushort)ctx->GetU32(3));
    sub_00215868(ctx, ram);
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, 66);
    ctx->SetU64(31, 2192992);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 36, (ushort)ctx->GetU32(3));
    sub_00215868(ctx, ram);
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, 39);
    ctx->SetU64(31, 2193012);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 42, (ushort)ctx->GetU32(3));
    sub_00215868(ctx, ram);
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0));
    var dw_0214CC = ctx->GetU64(2) == ctx->GetU64(0);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 44, (ushort)ctx->GetU32(3));
    if (!dw_0214CC) {
        ctx->SetS32(4, ctx->GetS32(4) + 2);
        bool dx_0214cc;
        do {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0));
            dx_0214cc = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 2);
        } while (dx_0214cc);
    }
    // The first word of the local buffer at sp+12 goes to sub_003C0540 only when it is non-zero.
    // Both branches then clear the flag word.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
    if (ctx->GetU64(4) == ctx->GetU64(0)) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 10300, ctx->GetU32(0));
    } else {
        ctx->SetU64(31, 2193084);
        sub_003C0540(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 10300, ctx->GetU32(0));
    }
    L30_219070: ;
    // Restores r16 to r23, r30 and r31 from the same offsets the prologue used.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
    // Releasing the 240-byte frame must come after the reloads, which are addressed from the
    // current r29.
    ctx->SetS32(29, ctx->GetS32(29) + 240);
    // Hands the restored r31 to RuntimeDispatcher.OnReturn as this routine's exit.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
