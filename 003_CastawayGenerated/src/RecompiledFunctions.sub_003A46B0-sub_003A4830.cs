/*
 * Both methods look up a byte-string key in a fixed table by hashing. Each copies a 256-byte value
 * table from emulated RAM onto its own stack frame, adds table values for chosen key bytes to the
 * key length, and uses that sum to pick one candidate entry. A candidate is accepted only if its
 * first byte matches the key's and a called helper returns zero for the rest, in which case
 * register 2 returns the entry address. Other completed paths return zero in register 2. Register
 * 4 carries the key address, register 5 its length, and registers 16 and 31 are saved on entry and
 * restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Accepts lengths 2 through 20. The hash is the length plus the table values of key bytes
        /// 7, 5, 1 and 0, with a length-indexed jump table choosing where in that sum to start, and
        /// it must stay below 212 to pick an 8-byte entry.
        /// </summary>
        public static unsafe void sub_003A46B0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(3819184, ctx, ram)) return;
            // The 288-byte frame holds the copied value table at offsets 0 to 255, saved register
            // 31 at 256 and the 128-bit register 16 at 272.
            ctx->SetS32(29, ctx->GetS32(29) + -288);
            // Subtracting 2 and then testing unsigned against 19 accepts lengths 2 to 20 in one
            // compare. Length 1 gives -1, which is not below 19 as an unsigned value, so it fails.
            ctx->SetS32(2, ctx->GetS32(5) + -2); // 2(5)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16)); // 272(29)
            // Register 7 keeps the key address because register 4 is reused as the copy
            // destination.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // 7(4), 0
            ctx->SetU64(2, ctx->GetU64(2) < 19 ? 1UL : 0UL); // 2(2), 19
            bool condition0 = ctx->GetU64(2) == ctx->GetU64(0); // 2(2), 0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31)); // 256(29)
            // Out-of-range lengths skip everything and take the zero result at the end.
            if (!condition0)
            {
                ctx->SetS32(3, 5177344); // 3, 5177344
                ctx->SetS32(3, ctx->GetS32(3) + -10864); // 3(3), -10864
                // The low three bits of the source address pick the copy loop. The misaligned path
                // builds each 8-byte word from a left/right load pair, and the aligned path uses
                // plain 64-bit reads.
                ctx->SetU64(2, ctx->GetU64(3) & 7UL); // 2(3), 7
                bool condition1 = ctx->GetU64(2) == ctx->GetU64(0); // 2(2), 0
                // The copy lands at the bottom of the frame, so a key byte b later finds its value
                // at stack offset b.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 4(29), 0
                if (!condition1)
                {
                    // The end address is source + 256 and each pass moves 32 bytes, so the loop
                    // runs 8 times. Its equality test only stops because 32 divides 256 exactly.
                    ctx->SetS32(2, ctx->GetS32(3) + 256); // 2(3), 256
                    bool condition2;
                    do
                    {
                        // Four registers are filled from possibly misaligned 8-byte spans before
                        // any store, using one LoadDoubleLeft/LoadDoubleRight pair per register.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 23);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 16);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 31);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 24);
                        // Stores use the same left/right pairing, so the destination needs no
                        // particular alignment either.
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 31);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 24);
                        ctx->SetS32(3, ctx->GetS32(3) + 32); // 3(3), 32
                        condition2 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(4, ctx->GetS32(4) + 32); // 4(4), 32
                    }
                    while (condition2);
                    // The flag is always true, so after the misaligned copy control skips the
                    // aligned loop and joins at L0 with register 6 holding the length.
                    bool g3 = true;
                    ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // 6(5), 0
                    if (g3) goto L0;
                }
                ctx->SetS32(2, ctx->GetS32(3) + 256); // 2(3), 256
                bool condition3;
                do
                {
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(6));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU64(8));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU64(10));
                    ctx->SetS32(3, ctx->GetS32(3) + 32); // 3(3), 32
                    condition3 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32); // 4(4), 32
                }
                while (condition3);
                // Register 6 starts the hash at the key length, so a jump straight to L2, L3 or L4
                // still sums from the length.
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // 6(5), 0
                L0:
                ctx->SetS32(3, ctx->GetS32(6) + -1); // 3(6), -1
                // Length minus one below 8 (lengths 2 to 8 here) selects a 4-byte jump-table
                // entry, and longer keys fall into L1 and use all four positions. For example,
                // length 5 reads the word at table base + 16.
                ctx->SetU64(2, ctx->GetU64(3) < 8 ? 1UL : 0UL); // 2(3), 8
                bool condition4 = ctx->GetU64(2) == ctx->GetU64(0); // 2(2), 0
                ctx->SetS32(2, 5177344); // 2, 5177344
                if (!condition4)
                {
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2); // 3, 2
                    ctx->SetS32(2, ctx->GetS32(2) + -9552); // 2(2), -9552
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // 3(3), 2(2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // The loaded word is matched against the entry values of L1 to L4. Any other
                    // value leaves through JumpIndirect, and this method returns without restoring
                    // its frame.
                    switch (ctx->GetU32(4))
                    {
                        case 3819412: goto L1;
                        case 3819428: goto L2;
                        case 3819444: goto L3;
                        case 3819460: goto L4;
                        default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                    }
                }
                L1:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 7));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2)); // 3(29), 2(2)
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(6, ctx->GetS32(5) + ctx->GetS32(4)); // 6(5), 4(4)
                L2:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 5));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2)); // 3(29), 2(2)
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4)); // 6(6), 4(4)
                L3:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2)); // 3(29), 2(2)
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4)); // 6(6), 4(4)
                L4:
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(5)); // 2(29), 5(5)
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3)); // 6(6), 3(3)
                // A hash of 212 or more returns zero. The largest reachable sum, 20 + 4×255 =
                // 1040, is why this bound is checked before the entry read.
                ctx->SetU64(2, ctx->GetU64(6) < 212 ? 1UL : 0UL); // 2(6), 212
                bool condition5 = ctx->GetU64(2) == ctx->GetU64(0); // 2(2), 0
                ctx->SetS32(2, 4849664); // 2, 4849664
                if (!condition5)
                {
                    ctx->SetS32(4, (int)ctx->GetU32(6) << 3); // 4, 3
                    ctx->SetS32(2, ctx->GetS32(2) + -5224); // 2(2), -5224
                    ctx->SetS32(3, (int)ctx->GetU32(5) << 24); // 3, 24
                    // Entries are 8 bytes, so register 16 = entry base + hash×8; a hash of 42
                    // gives base + 336. Register 16, saved on entry, carries this address past the
                    // call.
                    ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2)); // 16(4), 2(2)
                    // Shifting left then arithmetically right by 24 sign-extends key byte 0, so it
                    // compares equal to the signed byte read from the entry's string.
                    ctx->SetS32(3, ctx->GetS32(3) >> 24); // 3(3), 24
                    // The entry's first word is read as an address, and the first byte at that
                    // address is read signed.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                    // A mismatched first byte returns zero without calling the helper.
                    if (!(ctx->GetU64(3) == ctx->GetU64(2))) //, L5
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 2(0), 0
                        goto L5;
                    }
                    // The helper gets both addresses advanced by one, since byte 0 already
                    // matched. Register 31 is set just before the call; it is the same register
                    // this method saved on entry and hands to OnReturn at exit.
                    ctx->SetS32(4, ctx->GetS32(7) + 1); // 4(7), 1
                    ctx->SetU64(31, 3819536); // 31, 3819536
                    ctx->SetS32(5, ctx->GetS32(5) + 1); // 5(5), 1
                    sub_0047C808(ctx, ram);
                    // A zero helper result accepts the entry: register 2 takes the address in
                    // register 16, and the jump bypasses the zeroing line. A nonzero result falls
                    // through to zero.
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // 3(2), 0
                    bool condition6 = ctx->GetU64(3) == ctx->GetU64(0); // 3(3), 0
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // 2(16), 0
                    if (condition6) goto L5;
                }
            }
            // This is the shared zero result for a bad length, a bad hash or a rejected candidate.
            // L5 skips it for paths that already set register 2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 2(0), 0
            L5:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272)); // 272(29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256)); // 256(29)
            ctx->SetS32(29, ctx->GetS32(29) + 288); // 29(29), 288
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Runs the same lookup for lengths 5 to 14, using key bytes 7, 3 and 1 and a hash bound of
        /// 15. Here the hash first selects a signed index byte, where a negative value means no
        /// entry, and a stored length byte must equal the key length before any string compare.
        /// </summary>
        public static unsafe void sub_003A4830(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3819568, ctx, ram)) return;
            // Register 6 keeps the length for the whole method, because register 5 is reused as
            // copy scratch and then as the running hash.
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // 6(5), 0
            ctx->SetS32(29, ctx->GetS32(29) + -288);
            ctx->SetS32(2, ctx->GetS32(6) + -5); // 2(6)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16)); // 272(29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31)); // 256(29)
            // Length minus 5 below 10 unsigned accepts 5 through 14. Length 4 gives -1 and fails.
            ctx->SetU64(2, ctx->GetU64(2) < 10 ? 1UL : 0UL); // 2(2), 10
            bool condition0 = ctx->GetU64(2) == ctx->GetU64(0); // 2(2), 0
            // Register 8 keeps the key address while register 4 serves as the copy destination.
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0)); // 8(4), 0
            if (!condition0)
            {
                ctx->SetS32(3, 5177344); // 3, 5177344
                ctx->SetS32(3, ctx->GetS32(3) + -7136); // 3(3), -7136
                // A different 256-byte source is copied, again choosing the misaligned or aligned
                // loop from its low three bits.
                ctx->SetU64(2, ctx->GetU64(3) & 7UL); // 2(3), 7
                bool condition1 = ctx->GetU64(2) == ctx->GetU64(0); // 2(2), 0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 4(29), 0
                if (!condition1)
                {
                    ctx->SetS32(2, ctx->GetS32(3) + 256); // 2(3), 256
                    // Register 7 = length - 2 is set on both copy paths so it is ready for the
                    // jump-table test at L0.
                    ctx->SetS32(7, ctx->GetS32(6) + -2); // 7(6), -2
                    bool condition2;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 23);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 16);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 31);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3) + 24);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 16);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 31);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(4) + 24);
                        ctx->SetS32(3, ctx->GetS32(3) + 32); // 3(3), 32
                        condition2 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(4, ctx->GetS32(4) + 32); // 4(4), 32
                    }
                    while (condition2);
                    bool g3 = true;
                    // Register 5 is seeded with the length so that an entry at L2 or L3 sums from
                    // it.
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0)); // 5(6), 0
                    if (g3) goto L0;
                }
                ctx->SetS32(2, ctx->GetS32(3) + 256); // 2(3), 256
                ctx->SetS32(7, ctx->GetS32(6) + -2); // 7(6), -2
                bool condition3;
                do
                {
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(5));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU64(10));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU64(11));
                    ctx->SetS32(3, ctx->GetS32(3) + 32); // 3(3), 32
                    condition3 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32); // 4(4), 32
                }
                while (condition3);
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0)); // 5(6), 0
                L0:
                ctx->SetU64(2, ctx->GetU64(7) < 7 ? 1UL : 0UL); // 2(7), 7
                bool condition4 = ctx->GetU64(2) == ctx->GetU64(0); // 2(2), 0
                ctx->SetS32(2, 5177344); // 2, 5177344
                if (!condition4)
                {
                    ctx->SetS32(3, (int)ctx->GetU32(7) << 2); // 3, 2
                    ctx->SetS32(2, ctx->GetS32(2) + -6800); // 2(2), -6800
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // 3(3), 2(2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // Only L1 to L3 are known targets; any other loaded word goes to JumpIndirect.
                    switch (ctx->GetU32(4))
                    {
                        case 3819804: goto L1;
                        case 3819820: goto L2;
                        case 3819836: goto L3;
                        default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                    }
                }
                L1:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 7));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2)); // 3(29), 2(2)
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(4)); // 5(6), 4(4)
                L2:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 3));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2)); // 3(29), 2(2)
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4)); // 5(5), 4(4)
                L3:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2)); // 3(29), 2(2)
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4)); // 5(5), 4(4)
                // Hashes of 15 or more return zero.
                ctx->SetU64(2, ctx->GetU64(5) < 15 ? 1UL : 0UL); // 2(5), 15
                bool condition5 = ctx->GetU64(2) == ctx->GetU64(0); // 2(2), 0
                ctx->SetS32(2, 4849664); // 2, 4849664
                if (!condition5)
                {
                    ctx->SetS32(2, ctx->GetS32(2) + -3472); // 2(2), -3472
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2)); // 2(5), 2(2)
                    // The hash indexes a one-byte-per-hash table, and its signed value is the
                    // entry index. A negative index falls through to the zero result.
                    ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    bool condition6 = ctx->GetS64(4) < 0;
                    ctx->SetS32(2, 4849664); // 2, 4849664
                    if (!condition6)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + -3528); // 2(2), -3528
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2)); // 2(4), 2(2)
                        // The same index reads a second byte table whose value must equal the key
                        // length. On a mismatch, register 2 is already zero when control jumps to
                        // L4.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        bool condition7 = !(ctx->GetU64(6) == ctx->GetU64(3));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 2(0), 0
                        if (condition7) goto L4;
                        ctx->SetS32(2, 4849664); // 2, 4849664
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 3); // 3, 3
                        ctx->SetS32(2, ctx->GetS32(2) + -3520); // 2(2), -3520
                        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                        // Register 16 = index×8 + a third base gives the entry address; index 3
                        // gives base + 24.
                        ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2)); // 16(3), 2(2)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                        // The signed first key byte must equal the signed first byte of the
                        // entry's string, or zero is returned.
                        if (!(ctx->GetU64(4) == ctx->GetU64(2))) //, L4
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 2(0), 0
                            goto L4;
                        }
                        ctx->SetS32(4, ctx->GetS32(8) + 1); // 4(8), 1
                        ctx->SetS32(5, ctx->GetS32(5) + 1); // 5(5), 1
                        ctx->SetU64(31, 3819956); // 31, 3819956
                        // The helper receives key+1, string+1 and length-1, since the first byte
                        // has already matched.
                        ctx->SetS32(6, ctx->GetS32(6) + -1); // 6(6), -1
                        sub_0047C2F0(ctx, ram);
                        // A zero result returns the entry address from register 16. Anything else
                        // falls through to zero.
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // 3(2), 0
                        bool condition8 = ctx->GetU64(3) == ctx->GetU64(0); // 3(3), 0
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // 2(16), 0
                        if (condition8) goto L4;
                    }
                }
            }
            // This is the shared zero result for a bad length, hash, index, stored length or
            // string.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 2(0), 0
            L4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272)); // 272(29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256)); // 256(29)
            ctx->SetS32(29, ctx->GetS32(29) + 288); // 29(29), 288
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
