/*
 * Reads an entry count from offset 44 and an entry array address from offset 48 of the structure
 * that register 4 points to. It passes the first entry, with a fixed buffer, to sub_0047C954. When
 * there are at least two entries, it walks every entry and splits each one at up to two positions
 * found by sub_0047C668. Any piece whose first byte is 45 picks a target from a 41-word table by
 * its second byte. Three targets are handled here; they compare text, convert a following argument
 * and store results in fixed memory words. Registers 16–23 and 31 are saved on a 144-byte frame
 * after the entry check and restored before OnReturn, and early exits jump into that restore
 * sequence past the registers they have already reloaded.
 */
using static Castaway.Core.Ps2Memory;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002FD210(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry address, the body is skipped before any stack space
        // is reserved, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(3133968u, ctx, ram)) return;
        // The frame lives at register 29: eight 16-byte slots at offsets 16 to 128 hold registers
        // 16–23, and offset 0 holds register 31.
        ctx->SetS32(29, (ctx->GetS32(29) + (-144)));
        // Register 3 gets a copy of this base, so the byte cleared at base+22288 below and the
        // buffer later passed to sub_0047C954 are the same memory.
        ctx->SetS32(2, 5373952);
        Write128(ctx,ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        Write128(ctx,ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Write128(ctx,ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Write128(ctx,ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Write128(ctx,ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        Write128(ctx,ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        Write128(ctx,ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
        Write128(ctx,ram, (ctx->GetU32(29) + 16u), ctx->GetVec(23));
        Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 22 becomes the entry count and register 20 the address of an array of 4-byte
        // entries; both stay in use through the parsing loop.
        ctx->SetS32(22, (int)Read32(ctx,ram, ctx->GetU32(4) + 44u));
        ctx->SetS32(20, (int)Read32(ctx,ram, ctx->GetU32(4) + 48u));
        bool c = ctx->GetS64(22) <= 0L;
        // The buffer's first byte is cleared whatever the count is, before any exit can be taken.
        Write8(ctx,ram, ctx->GetU32(2) + 22288u, (byte)ctx->GetU32(0));
        if (!c) {
            // For a positive count this loop only counts register 2 down from count−1 to zero
            // (count 3 gives 2, 1, 0) and touches no memory.
            ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
            while (true) {
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
            }
        }
        // Before each early exit, registers 16, 17 and then 18 are reloaded, so a null array jumps
        // to the full restore, a count of zero or less to L4 and a zero first entry to L5.
        bool d = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetVec(16, Read128(ctx,ram, ctx->GetU32(29) + 128u));
        if (!d) {
            bool e = ctx->GetS64(22) <= 0L;
            ctx->SetVec(17, Read128(ctx,ram, ctx->GetU32(29) + 112u));
            if (e) {
                goto L4;
            }
            // A nonzero first entry goes to sub_0047C954 as register 5, with the buffer base+22288
            // as register 4.
            ctx->SetS32(5, (int)Read32(ctx,ram, ctx->GetU32(20)));
            bool f = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetVec(18, Read128(ctx,ram, ctx->GetU32(29) + 96u));
            if (f) {
                goto L5;
            }
            // Register 31 is loaded with a return address before every call in this method.
            ctx->SetU64(31, 3134100ul);
            ctx->SetS32(4, (ctx->GetS32(3) + 22288));
            sub_0047C954(ctx,ram);
            // With exactly one entry the call above is all the work; the parsing loop runs only
            // when the count is 2 or more.
            ctx->SetU64(3, (ulong)((ctx->GetS64(22) < 2L)? 1 : 0));
            bool g = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetVec(16, Read128(ctx,ram, ctx->GetU32(29) + 128u));
            if (!g) {
                bool h = ctx->GetS64(22) <= 0L;
                // Register 21 counts entries consumed, and register 20 is moved to point at the
                // entry that may serve as the next argument.
                ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!h) {
                    // Register 16 is the text being parsed, starting with the first entry even
                    // though sub_0047C954 has already received it.
                    ctx->SetS32(16, (int)Read32(ctx,ram, ctx->GetU32(20)));
                    while (true) {
                        // After these increments register 21 is the index of the entry register 20
                        // points at; on the first pass that is index 1.
                        ctx->SetS32(21, (ctx->GetS32(21) + 1));
                        ctx->SetS32(20, (ctx->GetS32(20) + 4));
                        bool w;
                        do {
                            // sub_0047C668 gets the text and the value 32; a nonzero result is an
                            // address that receives a zero byte, ending the current piece there.
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3134148ul);
                            ctx->SetS32(5, 32);
                            sub_0047C668(ctx,ram);
                            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                            bool i = ctx->GetU64(18) == ctx->GetU64(0);
                            ctx->SetU64(23, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!i) {
                                // After the first piece is ended, the search repeats from the
                                // following byte, and register 23 keeps the second position or
                                // zero.
                                Write8(ctx,ram, ctx->GetU32(18), (byte)ctx->GetU32(0));
                                ctx->SetS32(4, (ctx->GetS32(18) + 1));
                                ctx->SetU64(31, 3134176ul);
                                ctx->SetS32(5, 32);
                                sub_0047C668(ctx,ram);
                                ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
                                if (!(ctx->GetU64(23) == ctx->GetU64(0))) {
                                    Write8(ctx,ram, ctx->GetU32(23), (byte)ctx->GetU32(0));
                                }
                            }
                            // Only a piece whose first byte, read as signed, equals 45 is handled;
                            // any other piece reaches L3 with register 19 at zero.
                            ctx->SetS32(3, (int)(sbyte)Read8(ctx,ram, ctx->GetU32(16)));
                            ctx->SetS32(2, 45);
                            bool j = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!j) {
                                // Register 6 points past the leading byte, and L0 and L1 compare
                                // that text with table strings.
                                ctx->SetS32(6, (ctx->GetS32(16) + 1));
                                // The argument pointer in register 17 comes from the next entry
                                // while index < count, is replaced by the byte after the first
                                // split when that split exists, and is cleared when it points at a
                                // zero byte.
                                ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(22))? 1 : 0));
                                bool k = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!k) {
                                    ctx->SetS32(17, (int)Read32(ctx,ram, ctx->GetU32(20)));
                                }
                                ctx->SetS32(2, (ctx->GetS32(18) + 1));
                                if (ctx->GetU64(18) != 0ul) {
                                    ctx->SetU64(17, ctx->GetU64(2));
                                }
                                if (ctx->GetU64(17) == ctx->GetU64(0)) {
                                    ctx->SetZ32(2, (uint)Read8(ctx,ram, ctx->GetU32(16) + 1u));
                                }
                                else {
                                    ctx->SetS32(2, (int)(sbyte)Read8(ctx,ram, ctx->GetU32(17)));
                                    if (ctx->GetU64(2) == 0ul) {
                                        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    }
                                    ctx->SetZ32(2, (uint)Read8(ctx,ram, ctx->GetU32(16) + 1u));
                                }
                                // Subtracting 76 and sign-extending the low 8 bits makes an index
                                // that the unsigned compare limits to 0..40, so only second bytes
                                // 76..116 pass. For example, byte 80 gives 4 and reads the word at
                                // 5046272+27248+16, while byte 70 gives −6, which is huge when
                                // unsigned and fails.
                                ctx->SetS32(2, (ctx->GetS32(2) + (-76)));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                                ctx->SetS32(4, (ctx->GetS32(2) >> 24));
                                ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 41ul)? 1 : 0));
                                bool l = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(2, 5046272);
                                if (!l) {
                                    // The selected table word is a code address, and three of its
                                    // values map to the labels below.
                                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                                    ctx->SetS32(2, (ctx->GetS32(2) + 27248));
                                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                                    ctx->SetS32(4, (int)Read32(ctx,ram, ctx->GetU32(3)));
                                    uint b = ctx->GetU32(4);
                                    switch (b) {
                                    case 3134300: goto L0;
                                    case 3134380: goto L1;
                                    case 3134564: goto L3;
                                    }
                                    // Any other table value leaves through JumpIndirect and
                                    // returns at once, without running the restore sequence at the
                                    // end of this method.
                                    RuntimeDispatcher.JumpIndirect(b, ctx, ram); return;
                                    L0:
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
                                    ctx->SetS32(5, (ctx->GetS32(5) + 27224));
                                    ctx->SetU64(31, 3134320ul);
                                    ctx->SetS32(6, 3);
                                    sub_0047DF90(ctx,ram);
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                        goto L3;
                                    }
                                    ctx->SetU64(31, 3134336ul);
                                    // On a zero result, sub_003E0188 turns the argument in
                                    // register 17 into a value in register 2.
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_003E0188(ctx,ram);
                                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    bool m = ctx->GetS64(4) <= 0L;
                                    ctx->SetS32(3, 4784128);
                                    // A positive value is checked against the word at
                                    // 4784128+10172, and a value above it is not stored, yet
                                    // register 19 becomes 1 so the argument still counts as
                                    // consumed.
                                    if (!m) {
                                        ctx->SetS32(2, (int)Read32(ctx,ram, ctx->GetU32(3) + 10172u));
                                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4))? 1 : 0));
                                        bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(19, 1);
                                        if (n) {
                                            goto L3;
                                        }
                                        ctx->SetS32(2, 4849664);
                                        // Adding 4294944504 wraps modulo 2^32, so the word written
                                        // is 22792 bytes below 4849664, at 4826872.
                                        Write32(ctx,ram, ctx->GetU32(2) + 4294944504u, ctx->GetU32(4));
                                    }
                                    // Every path through L0 past the first comparison reaches L3
                                    // with register 19 at 1, whether or not a value was stored.
                                    int o = 1;
                                    ctx->SetS32(19, 1);
                                    if (o != 0) {
                                        goto L3;
                                    }
                                    L1:
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
                                    ctx->SetS32(5, (ctx->GetS32(5) + 27232));
                                    ctx->SetU64(31, 3134400ul);
                                    ctx->SetS32(6, 3);
                                    sub_0047DF90(ctx,ram);
                                    bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(5, 5046272);
                                    if (!p) {
                                        ctx->SetS32(19, 1);
                                        ctx->SetS32(5, (ctx->GetS32(5) + 27176));
                                        ctx->SetU64(31, 3134424ul);
                                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                        sub_0047E0A8(ctx,ram);
                                        bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(5, 5046272);
                                        if (!q) {
                                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 3134444ul);
                                            ctx->SetS32(5, (ctx->GetS32(5) + 27184));
                                            sub_0047E0A8(ctx,ram);
                                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                                goto L3;
                                            }
                                        }
                                        ctx->SetU64(31, 3134460ul);
                                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                        // The result of sub_0047CA6C must be 5 or more (unsigned);
                                        // a smaller result leaves memory unchanged, with register
                                        // 19 at 1.
                                        sub_0047CA6C(ctx,ram);
                                        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 5ul)? 1 : 0));
                                        bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(2, 5963776);
                                        if (!r) {
                                            // sub_0047CD78 receives the argument and the buffer at
                                            // 5963776+32448 with size 16; registers 16 and 17 are
                                            // reused here and reset at L3 or by the loop.
                                            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                                            ctx->SetS32(16, (ctx->GetS32(2) + 32448));
                                            ctx->SetS32(6, 16);
                                            ctx->SetU64(31, 3134492ul);
                                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                            sub_0047CD78(ctx,ram);
                                            ctx->SetS32(3, 5308416);
                                            ctx->SetS32(4, 5046272);
                                            // The word at 5308416+19760+356 is zeroed first, then
                                            // set to 10 if sub_0047DE90 returns zero for the
                                            // string at +27192, or to 20 if it returns zero for
                                            // the one at +27208; otherwise it stays zero.
                                            ctx->SetS32(17, (ctx->GetS32(3) + 19760));
                                            Write8(ctx,ram, ctx->GetU32(16) + 15u, (byte)ctx->GetU32(0));
                                            ctx->SetS32(4, (ctx->GetS32(4) + 27192));
                                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 3134524ul);
                                            Write32(ctx,ram, ctx->GetU32(17) + 356u, (uint)ctx->GetU32(0));
                                            sub_0047DE90(ctx,ram);
                                            bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(4, 5046272);
                                            if (!s) {
                                                int t = 1;
                                                ctx->SetS32(2, 10);
                                                if (t != 0) {
                                                    goto L2;
                                                }
                                            }
                                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 3134552ul);
                                            ctx->SetS32(4, (ctx->GetS32(4) + 27208));
                                            sub_0047DE90(ctx,ram);
                                            bool u = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(2, 20);
                                            if (u) {
                                                goto L3;
                                            }
                                            L2:
                                            Write32(ctx,ram, ctx->GetU32(17) + 356u, (uint)ctx->GetU32(2));
                                        }
                                    }
                                    
                                }
                            }
                            // At L3, an argument taken from the next entry (register 18 zero) ends
                            // the inner loop with register 19 still 1. An argument taken from the
                            // same entry makes parsing continue at register 23's second split
                            // position, with register 19 cleared.
                            L3:
                            if (!(ctx->GetU64(19) == ctx->GetU64(0))) {
                                bool v = ctx->GetU64(18) == ctx->GetU64(0);
                                ctx->SetU64(18, (ctx->GetU64(23) + ctx->GetU64(0)));
                                if (v) { break; }
                                ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                            // The inner loop repeats with register 16 at the split position while
                            // one exists, and a zero split ends the entry.
                            w = !(ctx->GetU64(18) == ctx->GetU64(0));
                            ctx->SetU64(16, (ctx->GetU64(18) + ctx->GetU64(0)));
                        }
                        while (w);
                        // When the next entry was consumed as an argument, the index and the entry
                        // pointer advance once more; register 19 = 1 adds 1 to register 21 and 4
                        // to register 20, so that entry is not parsed as an option.
                        bool x = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetU32(19) << 2));
                        if (!x) {
                            ctx->SetS32(21, (ctx->GetS32(21) + ctx->GetS32(19)));
                            ctx->SetS32(20, (ctx->GetS32(20) + ctx->GetS32(2)));
                        }
                        // The loop stops once the index reaches the count; otherwise the entry at
                        // register 20 becomes the text, and the loop top advances again.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(22))? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            break;
                        }
                        ctx->SetS32(16, (int)Read32(ctx,ram, ctx->GetU32(20)));
                    }
                    // Register 16 served as the text pointer inside the loop, so it is reloaded
                    // here.
                    ctx->SetVec(16, Read128(ctx,ram, ctx->GetU32(29) + 128u));
                }
            }
        }
        // Normal completion and a null array enter the restore sequence here, a count of zero or
        // less enters at L4 and a zero first entry at L5.
        ctx->SetVec(17, Read128(ctx,ram, ctx->GetU32(29) + 112u));
        L4:
        ctx->SetVec(18, Read128(ctx,ram, ctx->GetU32(29) + 96u));
        L5:
        ctx->SetVec(19, Read128(ctx,ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Read128(ctx,ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Read128(ctx,ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Read128(ctx,ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Read128(ctx,ram, ctx->GetU32(29) + 16u));
        // The return address is reloaded from offset 0, and the 144-byte frame is released before
        // register 31 goes to OnReturn.
        ctx->SetU64(31, Read64(ctx,ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
