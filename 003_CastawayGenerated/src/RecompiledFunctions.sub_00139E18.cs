/*
 * Walks an object passed in register 4 and appends 8-byte records to a list passed in register 5,
 * returning in register 2 how many records it appended. It first fetches a helper value, then
 * queries the object and a second object returned by sub_001371F8 through method tables. Each
 * table entry is a signed 16-bit adjustment added to the object pointer, followed by a function
 * address. Global words and the status from sub_0027BD20 decide between two paths: appending one
 * record per index below a count, or collecting pointers through sub_001FAE20 into a stack buffer
 * and appending one record per pointer. Each record is built on the stack, then either copied to
 * the list's end word when room remains or handed with the list to sub_001413F8.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5 and are kept in registers 19 and 20 for the body.
    /// Register 0 is read as zero throughout, so "x + register 0" is a plain copy. The record count
    /// comes back in register 2, except on the exits to L11, which return 0.
    /// </summary>
    public static unsafe void sub_00139E18(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true, the method returns before building its frame, so no
        // register or stack memory is changed.
        if (RuntimeDispatcher.CheckEntry(1285656u, ctx, ram)) return;
        // Register 29 is the stack pointer, and 304 bytes are reserved. Offsets 144 to 303 save
        // registers 16–23, 30 and 31, and offsets 0 to 23 hold the scratch records and the buffer
        // header used later.
        ctx->SetS32(29, (int)unchecked((ctx->GetS32(29) + -304)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(20));
        // Register 19 keeps the object. Register 20 keeps the list, whose words at +4 and +8 are
        // compared as the current end and the limit when appending.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(30));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetU64(31));
        // The object's first word picks the helper whose result goes into register 23. When the
        // word is non-zero, that word plus 136 is passed to sub_001249A0; when it is zero, the
        // object's address plus 30 goes to sub_0014A050. Both helpers get 0 as their second
        // argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        bool bc0 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 30 counts appended records, starts at 0, and becomes the return value at L10.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc0) {
            ctx->SetS32(4, (int)unchecked((ctx->GetS32(4) + 136)));
            // Before each direct or indirect call, register 31 is loaded with the address to
            // resume at, matching the value restored from the frame and handed to OnReturn at the
            // end.
            ctx->SetU64(31, 1285732UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249A0(ctx, ram);
            // bc1 is constant true, so this branch always continues at L0 and never reaches the
            // sub_0014A050 call.
            bool bc1 = true;
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            if (bc1) {
                goto L0;
            }
        }
        ctx->SetS32(4, (int)unchecked((ctx->GetS32(19) + 30)));
        ctx->SetU64(31, 1285752UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0014A050(ctx, ram);
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        L0:
        ctx->SetS32(3, 5308416);
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(3, (int)unchecked((ctx->GetS32(3) + 19376)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76u)));
        // If either the word at +76 or the word at +72 is non-zero, sub_0027BD20 is consulted.
        // Only when both are zero does control go straight to L1 with register 16 left at 0.
        bool bc2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc2) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 72u)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32u)));
                goto L1;
            }
        }
        ctx->SetS32(4, 4915200);
        ctx->SetU64(31, 1285804UL);
        ctx->SetS32(4, (int)unchecked((ctx->GetS32(4) + -28696)));
        sub_0027BD20(ctx, ram);
        // The status sets register 16 to 1 when it equals 0 or lies in 6..9. Negative values,
        // 1..5, and 10 or more leave it at 0. For example, 7 passes the <10 test and fails <6, so
        // register 16 becomes 1; 3 passes <6 and jumps to L1 with 0.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetS32(16, 1);
        } else {
            bool bc3 = ctx->GetS64(3) < 0L;
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 10L ? 1 : 0));
            if (!bc3) {
                bool bc4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 6L ? 1 : 0));
                if (!bc4) {
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32u)));
                        goto L1;
                    }
                    ctx->SetS32(16, 1);
                }
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32u)));
        L1:
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 104u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108u)));
        uint t2 = ctx->GetU32(2);
        ctx->SetU64(31, 1285864UL);
        ctx->SetS32(4, (int)unchecked((ctx->GetS32(19) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        // The table call's result and register 23 go to sub_001371F8. Its result, kept in register
        // 18, is the second object that is queried through its own table from here on.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1285876UL);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001371F8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32u)));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 208u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 212u)));
        uint t3 = ctx->GetU32(2);
        ctx->SetU64(31, 1285900UL);
        ctx->SetS32(4, (int)unchecked((ctx->GetS32(19) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(t3, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32u)));
        // Register 22 takes the result of the +208 entry and later bounds the indexed loop.
        // Register 21 then receives the result of the +384 entry, which is called with register 23
        // as its second argument.
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 384u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 388u)));
        uint t4 = ctx->GetU32(2);
        ctx->SetU64(31, 1285928UL);
        ctx->SetS32(4, (int)unchecked((ctx->GetS32(19) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // A single record for the value in register 21 is appended only when that value is below
        // register 22, compared unsigned, so a count of 0 never passes.
        ctx->SetU64(2, (ulong)(ctx->GetU64(21) < ctx->GetU64(22) ? 1 : 0));
        bool bc5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        if (!bc5) {
            // The second object's +96 entry gets register 21 as its second argument, and then its
            // +440 entry is called.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 96u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 100u)));
            uint t5 = ctx->GetU32(3);
            ctx->SetU64(31, 1285964UL);
            ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 440u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 444u)));
            uint t6 = ctx->GetU32(3);
            ctx->SetU64(31, 1285984UL);
            ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(t6, ctx, ram);
            // The 8-byte record at the stack pointer is set up: word 0 and halfword 4 are zero,
            // byte 6 is the low byte of register 21, and byte 7 is 0 until it is overwritten
            // below.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 7u), (byte)(ctx->GetU32(0)));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 6u), (byte)(ctx->GetU32(21)));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 4u), (ushort)(ctx->GetU32(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 104u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108u)));
            uint t7 = ctx->GetU32(2);
            ctx->SetU64(31, 1286020UL);
            ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            // Byte 7 becomes 1 only when the +104 entry's result is in 26..28. Values under 26
            // keep the 0 loaded before the branch, and larger values take the <29 test, so 27
            // gives 1 and 29 gives 0.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 26L ? 1 : 0));
            bool bc6 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bc6) {
                ctx->SetU64(4, (ulong)(ctx->GetS64(3) < 29L ? 1 : 0));
            }
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 7u), (byte)(ctx->GetU32(4)));
            // The three address arguments share one base and differ only in their added offsets.
            // sub_003D6A70 receives the area at stack offset 16 as its first argument and 128 as
            // its second.
            ctx->SetS32(6, 4915200);
            ctx->SetS32(7, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(4, (int)unchecked((ctx->GetS32(29) + 16)));
            ctx->SetS32(6, (int)unchecked((ctx->GetS32(6) + -27760)));
            ctx->SetS32(7, (int)unchecked((ctx->GetS32(7) + -28272)));
            ctx->SetS32(8, (int)unchecked((ctx->GetS32(8) + -26472)));
            ctx->SetU64(31, 1286080UL);
            ctx->SetS32(5, 128);
            sub_003D6A70(ctx, ram);
            // sub_00412B08 is then called on the same stack area with 1, and its result becomes
            // word 0 of the record before the append.
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 1286092UL);
            ctx->SetS32(4, (int)unchecked((ctx->GetS32(29) + 16)));
            sub_00412B08(ctx, ram);
            // Append step: when the list's word at +4 is below its word at +8, the record's 8
            // bytes are copied to that address with unaligned double-word loads and stores, and
            // the word at +4 advances by 8. Otherwise the list and the record's address are passed
            // to sub_001413F8. Either way, register 30 is then set to 1.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u)));
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
            bool bc7 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU64(2)));
            if (!bc7) {
                ctx->SetS32(2, (int)unchecked((ctx->GetS32(5) + 8)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 4u), (uint)(ctx->GetU64(2)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 7u));
                bool bc8 = true;
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(5)));
                if (bc8) {
                    goto L2;
                }
            }
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1286152UL);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001413F8(ctx, ram);
            L2:
            ctx->SetS32(30, 1);
        }
        // The indexed loop runs when register 16 is 1, or when it is 0 but the word at base+20800
        // is non-zero. If that word is zero, control goes to L5 with register 3 already holding
        // base+19376.
        bool bc9 = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (!bc9) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20800u)));
            bool bc10 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, (int)unchecked((ctx->GetS32(17) + 19376)));
            if (bc10) {
                goto L5;
            }
        }
        // With a count of 0 in register 22, the loop is skipped and control goes straight to L10
        // with no record added.
        bool bc11 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (bc11) {
            goto L10;
        }
        ctx->SetS32(2, 5308416);
        // Register 23 is reused here as base+19760, so on this path the helper result it held
        // earlier is gone.
        ctx->SetS32(23, (int)unchecked((ctx->GetS32(2) + 19760)));
        ctx->SetS32(3, 24);
        bool bc30;
        // Register 17 counts from 0. The word at +8 of the object points to a word holding an
        // array address, and each iteration takes the 24-byte entry at index*24 in that array; for
        // example, index 2 gives offset 48.
        do {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8u)));
            var mul0 = (long)(ctx->GetS32(17)) * (long)(ctx->GetS32(3));
            // The full product is also split into LO (low 32 bits) and HI (high 32 bits). Only the
            // low half is used as the offset.
            ctx->LO = (ulong)(int)mul0; ctx->HI = (ulong)(int)(mul0 >> 32);
            ctx->SetS32(3, (int)mul0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            bool bc12 = ctx->GetU64(17) == ctx->GetU64(21);
            ctx->SetS32(16, (int)unchecked((ctx->GetS32(2) + ctx->GetS32(3))));
            // The index already recorded from register 21 is skipped, since it equals that value.
            if (!bc12) {
                ctx->SetS32(2, 4915200);
                // The entry's first word is passed to sub_0047CBB0 along with a fixed address and
                // 10. A zero result skips this index.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->SetS32(4, (int)unchecked((ctx->GetS32(2) + -27720)));
                ctx->SetU64(31, 1286240UL);
                ctx->SetS32(6, 10);
                sub_0047CBB0(ctx, ram);
                bool bc13 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)unchecked((ctx->GetS32(17) + 1)));
                if (bc13) {
                    goto L4;
                }
                // When bit 0 of the entry's word at +12 is clear, the index is kept only if the
                // word at base+19760+1040 is non-zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 1040u)));
                    bool bc14 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)unchecked((ctx->GetS32(17) + 1)));
                    if (bc14) {
                        goto L4;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
                }
                // A kept index is passed to the second object's +96 entry, and then the +440 entry
                // is called, as in the single-record case.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 96u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 100u)));
                uint t8 = ctx->GetU32(3);
                ctx->SetU64(31, 1286300UL);
                ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(t8, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 440u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 444u)));
                uint t9 = ctx->GetU32(3);
                ctx->SetU64(31, 1286320UL);
                ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                // Here byte 7 of the record is always 1 and byte 6 is the index. Word 0 receives
                // the +360 entry's result, the same append step follows, and register 30 grows by
                // one for each record.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 7u), (byte)(ctx->GetU32(2)));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 6u), (byte)(ctx->GetU32(17)));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 4u), (ushort)(ctx->GetU32(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 360u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 364u)));
                uint t10 = ctx->GetU32(2);
                ctx->SetU64(31, 1286360UL);
                ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(t10, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                bool bc15 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU64(2)));
                if (!bc15) {
                    ctx->SetS32(2, (int)unchecked((ctx->GetS32(5) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 4u), (uint)(ctx->GetU64(2)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 7u));
                    bool bc16 = true;
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5)));
                    if (bc16) {
                        goto L3;
                    }
                }
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 1286420UL);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001413F8(ctx, ram);
                L3:
                ctx->SetS32(30, (int)unchecked((ctx->GetS32(30) + 1)));
            }
            // On every route to L4, register 2 holds index+1. The mask keeps only its low 8 bits
            // before the unsigned comparison with the count in register 22.
            ctx->SetS32(2, (int)unchecked((ctx->GetS32(17) + 1)));
            L4:
            ctx->SetU64(17, ctx->GetU64(2) & 255UL);
            ctx->SetU64(3, (ulong)(ctx->GetU64(17) < ctx->GetU64(22) ? 1 : 0));
            bc30 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // Register 3 is reset to 24 for the next iteration's multiply.
            ctx->SetS32(3, 24);
        } while (bc30);
        goto L10;
        // L5 is reached only when register 16 is 0 and the word at base+20800 is zero. An id is
        // taken from sub_0027BD20, or 0 is used when the words at +76 and +72 are both zero.
        L5:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76u)));
        bool bc17 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc17) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 72u)));
            bool bc18 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 16));
            if (bc18) {
                goto L6;
            }
        }
        ctx->SetS32(4, 4915200);
        ctx->SetU64(31, 1286488UL);
        ctx->SetS32(4, (int)unchecked((ctx->GetS32(4) + -26464)));
        sub_0027BD20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 16));
        L6:
        ctx->SetS32(17, (ctx->GetS32(2) >> 16));
        bool bc19 = ctx->GetS64(17) <= 0L;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (bc19) {
            goto L11;
        }
        // The id is passed to sub_0024DED8. When that returns zero, sub_0024DE80 is tried, and if
        // it also returns zero the method returns 0.
        ctx->SetU64(31, 1286516UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0024DED8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
            // Words 0, 4 and 8 at the stack pointer are cleared. After sub_001FAE20, words 0 and 4
            // are read as the start and end of a run of 4-byte pointers.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU64(0)));
        } else {
            ctx->SetU64(31, 1286536UL);
            sub_0024DE80(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU64(0)));
            } else {
                bool bc20 = true;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (bc20) {
                    goto L11;
                }
            }
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), (uint)(ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 104u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108u)));
        uint t11 = ctx->GetU32(2);
        ctx->SetU64(31, 1286584UL);
        ctx->SetS32(4, (int)unchecked((ctx->GetS32(19) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(t11, ctx, ram);
        // sub_001FAE20 receives the object found above, the header's address, the +104 entry's
        // result, register 23 (the helper result, still intact on this path) and the sign-extended
        // id.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1286608UL);
        ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001FAE20(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
        // When start equals end after the call, the per-pointer loop is skipped.
        bool bc21 = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        if (!bc21) {
            do {
                // Each 4-byte slot holds a pointer in register 16. The record at stack offset 16
                // starts zeroed, then takes the halfword at the pointer into bytes 20–21 and the
                // byte at pointer+20 into byte 22.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 20u), (ushort)(ctx->GetU32(0)));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 22u), (byte)(ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 23u), (byte)(ctx->GetU32(0)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 20u)));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 22u), (byte)(ctx->GetU32(2)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16))));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 20u), (ushort)(ctx->GetU32(3)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 104u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 108u)));
                uint t12 = ctx->GetU32(2);
                ctx->SetU64(31, 1286684UL);
                ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(t12, ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // Byte 23 of the record comes from register 19, chosen by the second object's +104
                // result. Under 26 gives 0, 26..28 gives 1, and 40 or more gives 0. For 29..39,
                // sub_00129D30 is called with register 23, the result and byte 22, and a non-zero
                // answer yields the top bit of its byte at +13 (0x85 gives 1). A null pointer or a
                // zero answer gives 0.
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 26L ? 1 : 0));
                bool bc22 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 22u)));
                if (!bc22) {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 29L ? 1 : 0));
                    bool bc23 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 40L ? 1 : 0));
                    if (!bc23) {
                        bool bc24 = true;
                        ctx->SetS32(19, 1);
                        if (bc24) {
                            goto L7;
                        }
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        goto L8;
                    }
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        goto L8;
                    }
                    ctx->SetU64(31, 1286744UL);
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    sub_00129D30(ctx, ram);
                    bool bc25 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (bc25) {
                        goto L8;
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 13u)));
                    ctx->SetU64(19, ctx->GetU64(2) >> 7);
                }
                L7:
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                L8:
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1286776UL);
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 23u), (byte)(ctx->GetU32(19)));
                sub_00137118(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 360u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 364u)));
                uint t13 = ctx->GetU32(2);
                ctx->SetU64(31, 1286796UL);
                ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(t13, ctx, ram);
                // This is the same append step, copying bytes 16–23 of the frame. The end word at
                // stack offset 4 is reloaded each pass before the pointer advances by 4, and
                // register 30 counts each record.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                bool bc26 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (uint)(ctx->GetU64(2)));
                if (!bc26) {
                    ctx->SetS32(2, (int)unchecked((ctx->GetS32(5) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 4u), (uint)(ctx->GetU64(2)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 23u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 16u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5)));
                    bool bc27 = true;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                    if (bc27) {
                        goto L9;
                    }
                }
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 1286860UL);
                ctx->SetS32(6, (int)unchecked((ctx->GetS32(29) + 16)));
                sub_001413F8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                L9:
                ctx->SetS32(17, (int)unchecked((ctx->GetS32(17) + 4)));
                ctx->SetS32(30, (int)unchecked((ctx->GetS32(30) + 1)));
            } while (!(ctx->GetU64(17) == ctx->GetU64(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        bool bc28 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!bc28) {
            ctx->SetS32(3, (int)unchecked((ctx->GetS32(3) + 4)));
            while (true) {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(3, (int)unchecked((ctx->GetS32(3) + 4)));
            }
        }
        // When the header's start word is non-zero, it is passed to sub_003C0540 once all pointers
        // are handled.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
            ctx->SetU64(31, 1286948UL);
            sub_003C0540(ctx, ram);
        }
        L10:
        bool bc29 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!bc29) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
            uint t14 = ctx->GetU32(3);
            ctx->SetU64(31, 1286976UL);
            ctx->SetS32(4, (int)unchecked((ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(t14, ctx, ram);
        }
        // The record count in register 30 becomes the return value. The jumps to L11 skip this
        // line and return the 0 already in register 2.
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        L11:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetS32(29, (int)unchecked((ctx->GetS32(29) + 304)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
