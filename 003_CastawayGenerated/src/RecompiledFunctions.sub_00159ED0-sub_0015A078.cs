/*
 * Looks up and erases records in a sorted array of 128-byte records. Each record starts with a
 * 32-bit unsigned key, and a header at register 4 holds the first record's address at offset 8 and
 * the end address at offset 12. Both routines run the same binary search for the first record
 * whose key is not below the wanted key in register 5, and they accept that record only if its key
 * equals the wanted key. sub_0015A078 returns the address four bytes into the match, or 0.
 * sub_00159ED0 shifts every later record down one slot through per-field copy helpers, shrinks the
 * end by 128, and returns 1, or 0 when nothing matched. Results leave in register 2, and each body
 * restores its frame on register 29 before returning through RuntimeDispatcher.OnReturn with
 * register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    public static void sub_00159ED0(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it handled this entry address, the body is skipped and
        // no frame is built.
        if (RuntimeDispatcher.CheckEntry(1416912u, ctx, ram)) return;
        // Builds a 128-byte frame: registers 16 to 21 go to 16-byte slots at offsets 32 to 112,
        // register 31 to offset 16, and the wanted key to offset 0.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967168u));
        ctx->SetS32(8, (int)((uint)ctx->GetS32(4) + 8u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        // Register 9 keeps the frame address so the key saved at offset 0 can be reread at the
        // match test, after register 5 has been reused for the end pointer.
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // Register 16 takes the first record and register 2 the end, so their difference is the
        // array's byte span.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 4u))));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(16)));
        // Record count is the span divided by 128; for example begin 0x1000 and end 0x1300 give
        // 0x300 >> 7 = 6.
        ctx->SetS32(7, ctx->GetS32(2) >> 7);
        bool b1416972 = ctx->GetS64(7) <= 0L;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetU32(5));
        if (!b1416972) {
            // The search keeps register 16 as the first candidate, register 7 as the remaining
            // count and register 6 as half of it, and it stops once the count reaches zero.
            ctx->SetS32(6, (int)(ctx->GetS32(7) >> 1));
            do {
                ctx->SetS32(3, (int)((uint)((int)ctx->GetU32(6) << 7)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(3)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                // The unsigned 64-bit comparison orders keys as unsigned 32-bit values, because
                // sign extension keeps unsigned order.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
                bool b1417012 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(7) - (uint)ctx->GetS32(6)));
                if (!b1417012) {
                    ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                } else {
                    // If the middle key is below the wanted key, the search moves past the middle.
                    // For example, with 6 records and a half of 3, the first candidate becomes
                    // index 4 and the count becomes 6 - 3 - 1 = 2. Otherwise the count becomes 3
                    // and the first candidate stays.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(3) + 128u));
                    ctx->SetS32(7, (int)((uint)ctx->GetS32(2) + 4294967295u));
                }
                if (ctx->GetS64(7) > 0L) {
                    ctx->SetS32(6, (int)(ctx->GetS32(7) >> 1));
                } else break;
            } while (true);
        }
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 4u))));
        // A candidate equal to the end means no key was large enough, so the record test is
        // skipped.
        bool b1417044 = ctx->GetU64(16) == ctx->GetU64(5);
        ctx->SetS32(20, (int)((uint)ctx->GetS32(4) + 8u));
        if (!b1417044) {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 0u))));
            // The search stops at the first key not below the wanted one, so a larger stored key
            // means no exact match, and register 16 is then set to the end.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
            if (ctx->GetU64(2) != 0UL) {
                ctx->SetU64(16, ctx->GetU64(5));
            }
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u))));
        bool b1417092 = ctx->GetU64(16) == ctx->GetU64(2);
        // The result is cleared before the branch, so a missing key returns 0 without changing the
        // array.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b1417092) {
            ctx->SetU64(31, 1417080UL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + 4u));
            // sub_00151DB8 receives the matched record's field at offset 4 before any later record
            // is copied over it.
            sub_00151DB8(ctx, ram);
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u))));
            ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + 128u));
            // Records are shifted only when another record follows the match.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(21) ? 1 : 0));
            bool b1417128 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            if (!b1417128) {
                ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
                // Registers 19 and 18 point 44 bytes into the source and destination records.
                // Negative offsets reach their earlier fields, and each pass copies the record at
                // register 16 into the slot at register 17, one slot lower.
                ctx->SetS32(19, (int)((uint)ctx->GetS32(17) + 172u));
                ctx->SetS32(18, (int)((uint)ctx->GetS32(17) + 44u));
                bool b1417300;
                do {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294967252u))));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + 4u));
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + 4u));
                    bool b1417160 = ctx->GetU64(4) == ctx->GetU64(5);
                    // The key word is copied on every pass, before any of the helper calls.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4294967252u), (uint)ctx->GetU32(2));
                    if (!b1417160) {
                        ctx->SetU64(31, 1417140UL);
                        sub_00173BA8(ctx, ram);
                        // After sub_00173BA8 copies the offset-4 field, the byte at offset 20 is
                        // copied directly.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 4294967272u)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18) + 4294967272u), (byte)ctx->GetU32(3));
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + 24u));
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + 24u));
                    if (!(ctx->GetU64(4) == ctx->GetU64(5))) {
                        ctx->SetU64(31, 1417172UL);
                        sub_00173DC0(ctx, ram);
                        // After sub_00173DC0 handles offset 24, the byte at offset 40 is copied.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 4294967292u)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18) + 4294967292u), (byte)ctx->GetU32(3));
                    }
                    bool b1417208 = ctx->GetU64(18) == ctx->GetU64(19);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!b1417208) {
                        ctx->SetU64(31, 1417196UL);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        // sub_00173FD8 takes the fields at offset 44, and the byte at offset 60
                        // follows it.
                        sub_00173FD8(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 16u)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18) + 16u), (byte)ctx->GetU32(3));
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + 64u));
                    ctx->SetU64(31, 1417216UL);
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + 64u));
                    // Offsets 64, 80 and 96 go through sub_001741F0 and offset 112 through
                    // sub_001743A0. Registers 18 and 19 are advanced between these calls because
                    // none of them reads those registers.
                    sub_001741F0(ctx, ram);
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(18) + 128u));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + 80u));
                    ctx->SetU64(31, 1417232UL);
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + 80u));
                    sub_001741F0(ctx, ram);
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(19) + 128u));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + 96u));
                    ctx->SetU64(31, 1417248UL);
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + 96u));
                    sub_001741F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + 112u));
                    ctx->SetU64(31, 1417260UL);
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + 112u));
                    sub_001743A0(ctx, ram);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 128u));
                    // The loop ends when the source reaches the end read into register 21 before
                    // it began.
                    b1417300 = !(ctx->GetU64(16) == ctx->GetU64(21));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 128u));
                } while (b1417300);
            }
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u))));
            ctx->SetS32(5, 2);
            // The end pointer drops by one record and is written back to the header at offset 12.
            ctx->SetS32(2, (int)((uint)ctx->GetS32(4) + 4294967168u));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 4u), (uint)ctx->GetU32(2));
            ctx->SetU64(31, 1417296UL);
            // sub_00150E60 receives the vacated last slot's offset-4 field (old end minus 124),
            // with 2 in register 5.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + 4294967172u));
            sub_00150E60(ctx, ram);
            // A successful erase returns 1.
            ctx->SetS32(2, 1);
        }
        // Restores registers 16 to 21 and register 31 from the slots filled at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        // Releases the 128-byte frame before handing the return address to the dispatcher.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 128u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Finds the record whose key equals register 5 in the array at register 4, and returns that
    /// record's address plus 4 in register 2, or 0.
    /// </summary>
    public static void sub_0015A078(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(1417336u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967280u));
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        // A key of 0 skips the search entirely and returns 0.
        bool b1417344 = ctx->GetU64(3) == ctx->GetU64(0);
        // The key is kept at the frame's offset 0 and reread through register 9 for the
        // exact-match test.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetU32(5));
        bool b1417480 = false;
        if (!b1417344) {
            ctx->SetS32(8, (int)((uint)ctx->GetS32(4) + 8u));
            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 4u))));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(4)));
            ctx->SetS32(7, ctx->GetS32(2) >> 7);
            bool b1417376 = ctx->GetS64(7) <= 0L;
            // Register 10 keeps the header offset-8 address so the end can be reread after the
            // search.
            ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0));
            if (!b1417376) {
                // The search is the same as in sub_00159ED0, but with register 4 as the first
                // candidate and the key copied into register 5.
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(6, (int)(ctx->GetS32(7) >> 1));
                do {
                    ctx->SetS32(3, (int)((uint)((int)ctx->GetU32(6) << 7)));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(3)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 0u))));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
                    bool b1417412 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(7) - (uint)ctx->GetS32(6)));
                    if (!b1417412) {
                        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                    } else {
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(3) + 128u));
                        ctx->SetS32(7, (int)((uint)ctx->GetS32(2) + 4294967295u));
                    }
                    if (ctx->GetS64(7) > 0L) {
                        ctx->SetS32(6, (int)(ctx->GetS32(7) >> 1));
                    } else break;
                } while (true);
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 4u))));
            bool b1417444 = ctx->GetU64(4) == ctx->GetU64(5);
            if (b1417444) {
                // When the search reached the end, register 2 holds the end itself, so the test
                // below reports no match.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 4u))));
            } else {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 0u))));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                // A stored key above the wanted key sends the candidate to the end, so it is
                // reported as not found.
                if (ctx->GetU64(2) != 0UL) {
                    ctx->SetU64(4, ctx->GetU64(5));
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 4u))));
            }
            b1417480 = !(ctx->GetU64(4) == ctx->GetU64(2));
            // The record address plus 4 is computed on every searched path, and it is replaced by
            // 0 below when there is no match.
            ctx->SetS32(2, (int)((uint)ctx->GetS32(4) + 4u));
        }
        if (!b1417480) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Releases the 16-byte frame before returning through the address in register 31.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
