/*
 * Three routines work on a CpuContext register file and a byte array of memory. Register 29 is the
 * stack pointer, 4 to 7 carry arguments, 2 the result and 31 the return address. sub_0035A3C0
 * walks a chain of records that starts at a fixed address, looking for the record whose range
 * [word +0, word +4) holds a key. It fills a record on first use through sub_0035A280 and then
 * halving-searches that record's pointer table. sub_0035A280 builds the table, count and range
 * from a single item at +8 or a zero-ended list at +12. sub_0035A4A8 separately reads fields from
 * a byte stream into a five-word output record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Fills the record at register 4 in steps: it totals the item counts from sub_0035A1B0,
    /// requests two buffers of total*4 bytes from sub_003C0600, and lets sub_0035A1F8 visit each
    /// item with a 24-byte stack record. It then writes the outcome back: +16 gets the total, +12
    /// the value from sub_00359F48, and +0 and +4 two stack words.
    /// </summary>
    public static void sub_0035A280(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x35a280, ctx, ram)) { return; }
        // Reserves a 128-byte frame with six saved registers at offsets 32 to 112, leaving offsets
        // 0 to 23 for the local record. Register 31 is saved because every call below overwrites
        // it.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        // Register 19 keeps the record pointer across calls; adding register 0, which reads as
        // zero, is a plain copy.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(16));
        // Word +12 selects the path: zero means a single item at +8, nonzero is a pointer to a
        // list of item words ended by a zero word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        bool bc = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (!bc) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool bc_1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 20 is the running total; with an empty list it stays 0 and both buffers are
            // requested with size 0.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (bc_1) { goto L0; }
            // Each pass hands one item to sub_0035A1B0, advances the cursor by 4 and adds the
            // returned value to the total, reading the next word after the call so the terminating
            // zero stops it. Example: items returning 2 and 3 leave 5, so 20 bytes are requested.
            do {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(31, 0x35a2c4ul);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_0035A1B0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bc = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(20, ctx->GetS32(20) + ctx->GetS32(2));
            } while (bc);
            // One 32-bit slot per counted entry; the shift keeps only 32 bits, so a total above
            // 0x3FFFFFFF would wrap.
            ctx->SetS32(16, (int)ctx->GetU32(20) << 2);
            goto L1;
        }
        ctx->SetU64(31, 0x35a2e0ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        sub_0035A1B0(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        L0:
        ctx->SetS32(16, (int)ctx->GetU32(20) << 2);
        L1:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16u, ctx->GetU32(20));
        ctx->SetU64(31, 0x35a2f4ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0600(ctx, ram);
        // The first buffer goes to stack word 0 and the second, from the repeated call, to stack
        // word 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(31, 0x35a300ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0600(ctx, ram);
        // Building -65536 and OR-ing 65535 yields all ones, so stack word 16 starts at 0xFFFFFFFF
        // while words 4, 12 and 20 start at 0.
        ctx->SetS32(3, -65536);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
        // Word +12 is read again because its register was reused; the same two paths now call
        // sub_0035A1F8 with the stack record in register 5 and the addresses of its words 16 and
        // 20 in registers 6 and 7.
        bool bc_2 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        if (!bc_2) {
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool bc_3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(29) + 16);
            if (bc_3) { goto L2; }
            ctx->SetS32(17, ctx->GetS32(29) + 20);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The item is loaded before the call and the next word after it, so each entry before
            // the terminating zero is visited once.
            do {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x35a350ul);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0035A1F8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            } while (true);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            goto L3;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x35a37cul);
        ctx->SetS32(7, ctx->GetS32(29) + 20);
        sub_0035A1F8(ctx, ram);
        // Both paths meet with register 5 holding the total.
        L2: ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        L3:
        ctx->SetU64(31, 0x35a388ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // sub_00359F48 receives the stack record and the total; its result replaces the list
        // pointer at +12 and becomes the table sub_0035A3C0 indexes.
        sub_00359F48(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        // Stack words 16 and 20, after the sub_0035A1F8 calls, become record words +0 and +4;
        // while word +0 is nonzero, sub_0035A3C0 does not call this routine again for the record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(4));
        // Saved registers and the frame are restored before register 31 is handed to OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the entry whose span contains the unsigned key in register 4, or 0.
    /// Records are linked through word +20, and the walk stops at the first one with word +0 &lt;=
    /// key &lt; word +4.
    /// </summary>
    public static void sub_0035A3C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x35a3c0, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        // The chain head is read from a constant base plus an offset that wraps in 32-bit unsigned
        // arithmetic, so the address lies below the base.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940000u));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        do {
            // A null link ends the walk; register 2 is zeroed before the test so that exit returns
            // 0.
            bool bc = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bc) { goto L3; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // A zero word +0 marks a record not yet filled: sub_0035A280 runs on it and word +0 is
            // reread before the comparison is redone.
            bool bc_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
            if (!bc_1) {
                ctx->SetU64(31, 0x35a3fcul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035A280(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
            }
            // A key below word +0, or not below word +4, moves on through word +20. Example: with
            // bounds 100 and 200, key 150 stops, while keys 50 and 200 continue.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) { break; }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            }
        } while (true);
        // After the break register 16 is non-null, so the jump to L1 is taken; L0 is reached only
        // from a hit in the search.
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) { goto L1; }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto L3;
        L0: ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        goto L3;
        // Searches the table of word +16 pointers at word +12, with low in register 8 and high in
        // register 7, halving [low, high) each pass; a zero count returns 0.
        L1: ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        bool bc_2 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc_2) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(7));
            bool bc_4;
            do {
                // The logical shift gives mid = (low+high)/2, and the entry pointer is read from
                // base + mid*4.
                ctx->SetS32(6, (int)ctx->GetU32(2) >>> 1);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                // Each entry covers [start at +8, start plus length at +12). A key below start
                // sets high to mid, a key at or past the end sets low to mid+1, and anything else
                // is returned through L0. Example: mid 2, start 100, length 50: key 120 is
                // returned, 90 sets high 2, 160 sets low 3.
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                } else {
                    ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                    goto L2;
                }
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
                bool bc_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(6) + 1);
                if (bc_3) { goto L0; }
                // Repeats while low < high, recomputing their sum for the next midpoint; an empty
                // range returns 0.
                L2: ctx->SetU64(2, (ulong)(ctx->GetU64(8) < ctx->GetU64(7) ? 1 : 0));
                bc_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(7));
            } while (bc_4);
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L3:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the five-word record at register 5 from a stream and returns in register 2 the
    /// position after it, or 0 when rejected.
    /// </summary>
    public static void sub_0035A4A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x35a4a8, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // Output word 0 gets the input address minus input word +4 plus 13. Example: input 0x1000
        // with word +4 of 0x20 gives 0xFED.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(18));
        // Registers 5 and 16 hold a constant base; two addresses formed from it, 8 bytes apart,
        // are second arguments to sub_0047C808.
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(16));
        ctx->SetS32(5, ctx->GetS32(5) + -14288);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 13);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x35a4e4ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        sub_0047C808(ctx, ram);
        // If both sub_0047C808 results are nonzero and the byte at the word 0 pointer is not 122,
        // it returns 0 with only word 0 written. A zero from either call, or a byte of 122,
        // continues.
        bool bc = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, 5111808);
        if (!bc) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(31, 0x35a4f8ul);
            ctx->SetS32(5, ctx->GetS32(16) + -14280);
            sub_0047C808(ctx, ram);
            bool bc_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 122);
            if (!bc_1) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                bool bc_2 = !(ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (bc_2) { goto L0; }
            }
        }
        ctx->SetU64(31, 0x35a518ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The sub_0047CA6C result added to the word 0 pointer, plus 1, is where reading starts in
        // register 16.
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(5, ctx->GetS32(16) + -14280);
        ctx->SetS32(18, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetU64(31, 0x35a52cul);
        ctx->SetS32(16, ctx->GetS32(18) + 1);
        // A third sub_0047C808 call decides word 4: nonzero stores 0 and reads nothing, zero reads
        // four bytes at register 16 and advances it by 4 more.
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        } else {
            // The left and right partial loads together fetch the 32-bit word at register 16
            // without requiring 4-byte alignment.
            Ps2Memory.LoadWordLeft(ctx, ram, 2, ctx->GetU32(16) + 3u);
            Ps2Memory.LoadWordRight(ctx, ram, 2, ctx->GetU32(16));
            ctx->SetS32(16, ctx->GetS32(18) + 5);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        }
        // sub_00359DB0 takes the position and the address of word 8 and returns a position that
        // sub_00359DF8 continues from, with word 12.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x35a550ul);
        ctx->SetS32(5, ctx->GetS32(17) + 8);
        sub_00359DB0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x35a55cul);
        ctx->SetS32(5, ctx->GetS32(17) + 12);
        sub_00359DF8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The next byte is zero-extended into word 16 and skipped.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, 122);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(3));
        // A byte of 122 at the word 0 pointer adds one more sub_00359DB0 call with stack word 0 as
        // its slot; that stack word plus the returned position gives the result.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        bool bc_3 = !(ctx->GetU64(2) == ctx->GetU64(4));
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        if (!bc_3) {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x35a588ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00359DB0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
        }
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        L0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
