/*
 * Four routines run on an emulated MIPS register file (ctx) and guest memory (ram), using r29 as
 * stack pointer, r31 as return address, r4–r6 as arguments and r2 as result. sub_00486518 picks a
 * 1088-byte record by index and copies its 16-byte header to the stack. The header's signed first
 * word and its type word (2..26) then choose how the record's payload is copied out. It ends by
 * either passing the first word to sub_00482590 or clearing that word's negation from a 32-slot
 * table. sub_004868D0 fills a global word at 0x4A0000+21612 through sub_00482560 when it holds -1;
 * sub_00486928 and sub_00486958 pass that word to other routines. On their normal paths the
 * routines first let RuntimeDispatcher.CheckEntry intercept the entry, and all but sub_00486958
 * finish through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {

    /// <summary>
    /// Takes a structure pointer in r4 whose word at +12 is the record index, but only when the
    /// global word at 0x4A0000+21608 is nonzero; otherwise index 0 is used. The 64-byte frame holds
    /// the header copy at sp+0..15, scratch words at sp+16..23, saved s0 at sp+32 and saved ra at
    /// sp+48.
    /// </summary>
    public static unsafe void sub_00486518(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has already handled this address, so nothing
        // below runs and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00486518u, ctx, ram)) return;

        ctx->SetS32(2, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21608u));
        // r5 defaults to 0, because r0 plus itself is zero, so the index stays 0 whenever the flag
        // read just above is zero.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // ra and s0 are saved here because both are overwritten below and are restored only at the
        // exit labels.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(16));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        }
        ctx->SetS32(3, 1088);
        ctx->SetS32(2, 4849664);
        { long prod = (long)ctx->GetS32(5) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)(prod & 0xFFFFFFFF); ctx->HI = (ulong)(int)((prod >> 32) & 0xFFFFFFFF); ctx->SetS32(3, (int)prod); };
        ctx->SetS32(4, 5963776);
        // The chosen index is stored to the global at 0x4A0000+21600 before the record is read.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 21600u, ctx->GetU32(5));
        ctx->SetS32(4, ctx->GetS32(4) + 12032);
        ctx->SetS32(5, 536870912);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(16, ctx->GetU64(3) | ctx->GetU64(5));
        // These LWL/LWR pairs copy four words (16 bytes) from s0 to sp+0..15 without needing s0 to
        // be word-aligned. Later code reads the header fields from this stack copy, not from the
        // record.
        Ps2Memory.LoadWordLeft(ctx, ram, 2, ctx->GetU32(16) + 3u);
        Ps2Memory.LoadWordRight(ctx, ram, 2, ctx->GetU32(16));
        Ps2Memory.StoreWordLeft(ctx, ram, 2, ctx->GetU32(29) + 3u);
        Ps2Memory.StoreWordRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadWordLeft(ctx, ram, 6, ctx->GetU32(16) + 7u);
        Ps2Memory.LoadWordRight(ctx, ram, 6, ctx->GetU32(16) + 4u);
        Ps2Memory.StoreWordLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreWordRight(ctx, ram, 6, ctx->GetU32(29) + 4u);
        Ps2Memory.LoadWordLeft(ctx, ram, 3, ctx->GetU32(16) + 11u);
        Ps2Memory.LoadWordRight(ctx, ram, 3, ctx->GetU32(16) + 8u);
        Ps2Memory.StoreWordLeft(ctx, ram, 3, ctx->GetU32(29) + 11u);
        Ps2Memory.StoreWordRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        Ps2Memory.LoadWordLeft(ctx, ram, 7, ctx->GetU32(16) + 15u);
        Ps2Memory.LoadWordRight(ctx, ram, 7, ctx->GetU32(16) + 12u);
        Ps2Memory.StoreWordLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        Ps2Memory.StoreWordRight(ctx, ram, 7, ctx->GetU32(29) + 12u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // Header word 0 is signed. When it is non-negative, sub_00463750 is called with a0 =
        // header word 2, a1 = s0+16 and a2 = header word 3. The same sign test picks the cleanup
        // at the end of the method.
        if (!(ctx->GetS64(2) < 0L)) {
            ctx->SetS32(5, ctx->GetS32(16) + 16);
            // ra is set to the continuation address for the callee; the C# call itself simply
            // returns here.
            ctx->SetU64(31, 0x004865B4u); // $ra = continuation after jal
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            sub_00463750(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(4, ctx->GetS32(2) + -2);
        // Type = header word 1. Subtracting 2 and comparing unsigned against 25 admits only 2..26.
        // Example: type 1 becomes -1, which fails as a huge unsigned value, and type 27 gives 25,
        // also rejected; both skip to L_00486848.
        ctx->SetU64(3, (ctx->GetU64(4) < 25UL ? 1UL : 0UL));
        ctx->SetS32(2, 5308416);
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -25072);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // The target is read from a 25-word table at 5308416 - 25072, indexed by (type-2)*4.
            // Five targets are handled inline.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4)) {
                case 0x004865E0: goto L_004865E0;
                case 0x00486688: goto L_00486688;
                case 0x00486764: goto L_00486764;
                case 0x00486800: goto L_00486800;
                case 0x00486848: goto L_00486848;
                // Any other target goes to the dispatcher's indirect jump, and this method returns
                // at once without restoring s0, ra or sp.
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            // Copies two byte arrays. The first count is at s0+20, its destination pointer is at
            // s0+28, and its source bytes start at s0+36.
            L_004865E0:;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetS32(7, ctx->GetS32(16) + 20);
            if (!(ctx->GetS64(3) <= 0L)) {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                ctx->SetS32(2, 536870912);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(10, ctx->GetU64(8) | ctx->GetU64(2));
                if (!(ctx->GetS64(3) <= 0L)) {
                    ctx->SetS32(9, ctx->GetS32(16) + 36);
                    bool more;
                    ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(6));
                    // Each byte is written twice, to dest+i and to (dest|536870912)+i. The count
                    // is re-read from s0+20 on every pass, so a write that lands on it changes the
                    // loop length. Example: count 3 copies s0+36..38 to dest..dest+2.
                    do {
                        ctx->SetS32(5, ctx->GetS32(10) + ctx->GetS32(6));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(6));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)(ctx->GetU32(3)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)(ctx->GetU32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL));
                        more = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(6));
                    } while (more);
                }
            }
            // The second array takes its count from s0+24, its destination from s0+32 and its
            // bytes from s0+100 (r7+80), with the same dual write. A non-positive count skips it.
            // Both paths continue at L_00486848.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
            ctx->SetS32(2, 536870912);
            if (!(ctx->GetS64(3) <= 0L)) {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(10, ctx->GetU64(8) | ctx->GetU64(2));
                if (!(ctx->GetS64(3) <= 0L)) {
                    ctx->SetS32(9, ctx->GetS32(7) + 80);
                    bool more;
                    ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(6));
                    do {
                        ctx->SetS32(5, ctx->GetS32(10) + ctx->GetS32(6));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(6));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)(ctx->GetU32(3)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)(ctx->GetU32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                        ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL));
                        more = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(6));
                    } while (more);
                }
                goto L_00486848;
            }
            goto L_00486848;
            // Copies the payload only when the word that header word 2 points to is positive. The
            // destination is the record word at s0+20, first copied unaligned to sp+16.
            L_00486688:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!(ctx->GetS64(3) <= 0L)) {
                Ps2Memory.LoadWordLeft(ctx, ram, 4, ctx->GetU32(16) + 23u);
                Ps2Memory.LoadWordRight(ctx, ram, 4, ctx->GetU32(16) + 20u);
                Ps2Memory.StoreWordLeft(ctx, ram, 4, ctx->GetU32(29) + 19u);
                Ps2Memory.StoreWordRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
                ctx->SetS32(4, ctx->GetS32(16) + 24);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(6));
                ctx->SetU64(2, ctx->GetU64(2) & 7UL);
                // When source s0+24 and the destination are both 8-byte aligned (low 3 bits of
                // their OR are zero), plain 64-bit moves are used. Otherwise LDL/LDR and SDL/SDR
                // pairs make the same copy at any alignment.
                bool aligned = ctx->GetU64(2) == ctx->GetU64(0);
                // Both loops stop when the source reaches s0+344, so exactly 320 bytes move in ten
                // 32-byte steps. The stop test is equality, so the step and the bound must stay
                // multiples of 32.
                ctx->SetS32(2, ctx->GetS32(16) + 344);
                if (!aligned) {
                    do {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 15u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 8u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 16u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 31u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 24u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 8u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(6) + 16u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 31u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6) + 24u);
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                        ctx->SetS32(6, ctx->GetS32(6) + 32);
                    } while (ctx->GetU64(4) != ctx->GetU64(2));
                } else {
                    do {
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u));
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(8));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU64(3));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetU64(5));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 24u, ctx->GetU64(7));
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                        ctx->SetS32(6, ctx->GetS32(6) + 32);
                    } while (ctx->GetU64(4) != ctx->GetU64(2));
                }
                // One more unaligned word from s0+344 brings the copy to 324 bytes.
                Ps2Memory.LoadWordLeft(ctx, ram, 8, ctx->GetU32(4) + 3u);
                Ps2Memory.LoadWordRight(ctx, ram, 8, ctx->GetU32(4));
                Ps2Memory.StoreWordLeft(ctx, ram, 8, ctx->GetU32(6) + 3u);
                Ps2Memory.StoreWordRight(ctx, ram, 8, ctx->GetU32(6));
                goto L_00486848;
            }
            // With a non-positive count, r4 already holds header word 0 from the read above, so
            // the tail is entered past its reload.
            goto L_0048684C;
            // Copies a fixed 64 bytes, s0+24..s0+87, to the address stored at s0+20. Unaligned
            // doubleword pairs are used, so neither side needs alignment.
            L_00486764:;
            Ps2Memory.LoadWordLeft(ctx, ram, 6, ctx->GetU32(16) + 23u);
            Ps2Memory.LoadWordRight(ctx, ram, 6, ctx->GetU32(16) + 20u);
            Ps2Memory.StoreWordLeft(ctx, ram, 6, ctx->GetU32(29) + 19u);
            Ps2Memory.StoreWordRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 24u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 32u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 47u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 40u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 48u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 31u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 24u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 63u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 56u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 64u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 79u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 72u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 87u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 80u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 32u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 48u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 63u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 56u);
            // Header word 0 is reloaded into r4 for the shared tail.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto L_0048684C;
            // Copies the destination (s0+20) and the length (s0+24) to sp+16 and sp+20, then lets
            // sub_00463750 copy from s0+28.
            L_00486800:;
            Ps2Memory.LoadWordLeft(ctx, ram, 7, ctx->GetU32(16) + 23u);
            Ps2Memory.LoadWordRight(ctx, ram, 7, ctx->GetU32(16) + 20u);
            Ps2Memory.StoreWordLeft(ctx, ram, 7, ctx->GetU32(29) + 19u);
            Ps2Memory.StoreWordRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
            Ps2Memory.LoadWordLeft(ctx, ram, 4, ctx->GetU32(16) + 27u);
            Ps2Memory.LoadWordRight(ctx, ram, 4, ctx->GetU32(16) + 24u);
            Ps2Memory.StoreWordLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreWordRight(ctx, ram, 4, ctx->GetU32(29) + 20u);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            // The comparison is unsigned, so a negative length also counts as too large and is
            // clamped to 1024, with the stack copy updated. Example: 1500 becomes 1024, while 1024
            // passes unchanged.
            ctx->SetU64(2, (ctx->GetU64(6) < 1025UL ? 1UL : 0UL));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 1024);
                ctx->SetS32(6, 1024);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            }
            // After the call, control falls through to L_00486848, the same address ra names.
            ctx->SetU64(31, 0x00486848u); // $ra = continuation after jal
            ctx->SetS32(5, ctx->GetS32(16) + 28);
            sub_00463750(ctx, ram);
        }
        // Shared tail: r4 = header word 0. Type target 0x00486848 and out-of-range types start
        // here.
        L_00486848:;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        L_0048684C:;
        ctx->SetS32(7, 4849664);
        // A negative word 0 means its negation is looked up in a 32-word table at 0x4A0000+21472.
        // The stack copy of word 0 is overwritten with that positive value.
        if (!(ctx->GetS64(4) >= 0L)) {
            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 21472u));
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Slot 0 is checked before the loop. On a match it is set to -1 and the method exits.
            if (ctx->GetU64(3) == ctx->GetU64(5)) {
                ctx->SetS32(2, -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 21472u, ctx->GetU32(2));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
                goto L_004868C0;
            }
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            bool notFound;
            // Slots 1..31 are scanned in order; the first slot equal to the value gets -1 and the
            // scan stops. Example: word 0 = -5 clears the first slot holding 5. With no match, the
            // index reaches 32 and the table is left unchanged.
            do {
                ctx->SetU64(2, (ctx->GetS64(6) < 32L ? 1UL : 0UL));
                bool exhausted = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(7) + 21472);
                if (exhausted) {
                    goto L_004868BC;
                }
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                notFound = ctx->GetU64(4) != ctx->GetU64(5);
                ctx->SetS32(6, ctx->GetS32(6) + 1);
            } while (notFound);
            ctx->SetS32(2, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            goto L_004868C0;
        }
        // A non-negative word 0 is passed in r4 to sub_00482590.
        ctx->SetU64(31, 0x004868BCu); // $ra = continuation after jal
        sub_00482590(ctx, ram);
        L_004868BC:;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        L_004868C0:;
        // s0 and ra are restored and the 64-byte frame is released before the dispatcher resumes
        // at ra.
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the global word at 0x4A0000+21612 once: -1 marks it empty, and any other value skips
    /// the call. Repeated calls therefore run sub_00482560 only while the word is still -1.
    /// </summary>
    public static unsafe void sub_004868D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004868D0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(16));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21612u));
        // ra is reloaded before the branch so that the no-call path can return with it. The call
        // path reloads it again after the callee overwrites it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        if (ctx->GetU64(2) == ctx->GetU64(3)) {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, ctx->GetS32(2) + -24968);
            // Builds an argument block on the stack with words at sp+4 and sp+8 set to 1 and sp+20
            // set to 5308416-24968. Its address (sp) goes to sub_00482560 in a0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00486910u); // $ra = continuation after jal
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
            sub_00482560(ctx, ram);
            // The callee's r2 result becomes the stored global word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 21612u, ctx->GetU32(2));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs sub_004868D0 so the global word is filled, then passes it in a0 to sub_004825A0. r2 is
    /// forced to 0 afterwards, so callers always get 0 whatever the callee returned.
    /// </summary>
    public static unsafe void sub_00486928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00486928u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00486938u); // $ra = continuation after jal
        sub_004868D0(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetU64(31, 0x00486944u); // $ra = continuation after jal
        // The global is re-read after the call because sub_004868D0 may just have written it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21612u));
        sub_004825A0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the global word at 0x4A0000+21612 to sub_00482580 with no frame and no OnReturn. ra
    /// is left unchanged, so sub_00482580 receives this method's caller's return address. It does
    /// not run sub_004868D0, so that word must already have been set for a filled value to be
    /// passed.
    /// </summary>
    public static unsafe void sub_00486958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00486958u, ctx, ram)) return;

        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21612u));
        sub_00482580(ctx, ram);
    }
}
