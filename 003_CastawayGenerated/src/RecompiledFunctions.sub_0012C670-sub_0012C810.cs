/*
 * Two routines that take a small integer selector in register 5 and act on a structure the caller
 * passes in. sub_0012C670 keeps its arguments in registers 16 to 18. It calls sub_0012C550 between
 * zero and eight times, each time with a code and a destination that steps by 28 bytes, and
 * returns the number of calls in register 2. sub_0012C810 writes fixed fields into the structure
 * at register 6, looks up a table entry through the object at register 4, may pass that entry to
 * sub_003D9930, and returns 2, 1 or 0. Both save registers 16 to 19 and 31 in a stack frame,
 * restore them before leaving and finish through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions {
        /// <summary>
        /// The selector r5 chooses the calls. 1 gives one call with code 30; 0 gives codes 39 and
        /// 32; 2 gives eight codes (28, 33, 37, 27, 29, 34, 35, 36); 3 gives code 31; any other
        /// value gives none. Each call gets the caller's r4 unchanged, the caller's r7 as r6, and
        /// the caller's r6 plus 28 times the call index as r7. r2 returns the call count, so r5 = 2
        /// returns 8.
        /// </summary>
        public static unsafe void sub_0012C670(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true, the whole body is skipped, including the frame setup
            // and the final OnReturn.
            if (RuntimeDispatcher.CheckEntry(1230448u, ctx, ram)) return;
            // Opens an 80-byte frame: r16 to r19 are saved as 128-bit values at offsets 64, 48, 32
            // and 16, and r31 as 64 bits at offset 0. The exit code reads them back from the same
            // offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // r2 = 1 is only the comparand for the first test, r5 == 1.
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // The arguments are copied into r16 to r18 because every call overwrites r4 to r7. r17
            // takes r7 and r18 takes r6, so those two trade places when they are passed on.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            bool b = ctx->GetU64(5) == ctx->GetU64(2);
            // r19 holds the call count and starts at zero. Register 0 reads as zero throughout, so
            // adding it to a register is a plain copy.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b) {
                // This is a signed comparison. For r5 = -1 it yields 1, the r5 == 0 test then
                // fails, and the method returns 0.
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0));
                // c is taken before r2 is reused as the constant 2 for the next comparison.
                bool c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!c) {
                    bool d = ctx->GetU64(5) == ctx->GetU64(0);
                    // r2 is preloaded with the zero count, so a negative selector returns 0 with
                    // no call.
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if (d) {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 39);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1230568ul);
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0012C550(ctx, ram);
                        // The count gets its final value right after the first call; r2 copies it
                        // only after the last call.
                        ctx->SetS32(19, 2);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        // The second destination is 28 bytes past the first. SetS32 keeps only 32
                        // bits of the sum.
                        ctx->SetS32(7, ctx->GetS32(18) + 28);
                        ctx->SetU64(31, 1230592ul);
                        ctx->SetS32(5, 32);
                        sub_0012C550(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                } else {
                    // Reached only when r5 >= 2. r2 still holds 2 here, so this tests r5 == 2
                    // before r2 becomes 3 for the next test.
                    bool f = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (f) {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 28);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1230652ul);
                        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0012C550(ctx, ram);
                        // In the eight-call case the count is fixed at 8 here. The destinations
                        // run from r18 + 0 to r18 + 196 in 28-byte steps.
                        ctx->SetS32(19, 8);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 33);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1230676ul);
                        ctx->SetS32(7, ctx->GetS32(18) + 28);
                        sub_0012C550(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 37);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1230696ul);
                        ctx->SetS32(7, ctx->GetS32(18) + 56);
                        sub_0012C550(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 27);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1230716ul);
                        ctx->SetS32(7, ctx->GetS32(18) + 84);
                        sub_0012C550(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 29);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1230736ul);
                        ctx->SetS32(7, ctx->GetS32(18) + 112);
                        sub_0012C550(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 34);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1230756ul);
                        ctx->SetS32(7, ctx->GetS32(18) + 140);
                        sub_0012C550(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 35);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1230776ul);
                        ctx->SetS32(7, ctx->GetS32(18) + 168);
                        sub_0012C550(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(7, ctx->GetS32(18) + 196);
                        ctx->SetU64(31, 1230796ul);
                        ctx->SetS32(5, 36);
                        sub_0012C550(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    } else {
                        // r2 is 3 here, so only r5 == 3 makes the single call. Larger selectors
                        // return the zero left in r19.
                        bool g = ctx->GetU64(5) == ctx->GetU64(2);
                        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                        if (g) {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(19, 1);
                            ctx->SetU64(31, 1230828ul);
                            ctx->SetS32(5, 31);
                            sub_0012C550(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                        }
                    }
                }
            } else {
                // The r5 == 1 path makes one call with code 30 at the unshifted destination and
                // sets the count to 1.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(19, 1);
                ctx->SetU64(31, 1230624ul);
                ctx->SetS32(5, 30);
                sub_0012C550(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            }
            // Reloads the saved registers from their entry offsets, then frees the 80 bytes. r2 is
            // not touched, so the count reaches the caller.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // r31 now holds the value saved at entry, and that is the value OnReturn receives.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// The selector r5 is copied to r8. r16 takes r6 as the output structure, r17 takes r4 as
        /// the source object, and r18 takes r7, which matters only when the global word read during
        /// a lookup is zero. r5 = 0 fills two records and returns 2; r5 = 1 or 3 fills one and
        /// returns 1. r5 = 2, negative values and values above 3 write nothing and return 0.
        /// </summary>
        public static unsafe void sub_0012C810(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(1230864u, ctx, ram)) return;
            // Opens a 96-byte frame: r16 to r19 are saved at 80, 64, 48 and 32, and r31 at 16.
            // That leaves sp+0 to sp+7 as four halfword slots for staging values.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
            bool b = ctx->GetU64(8) == ctx->GetU64(2);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // sharedSetup starts true for r8 == 1 and is set again only for r8 == 3. Both cases
            // run the common block at the end, where b picks the field offsets.
            bool sharedSetup = b;
            if (!b) {
                // This is a signed test, so a negative selector takes the r8 < 2 branch, fails r8
                // == 0 and returns 0.
                ctx->SetU64(2, (ulong)(ctx->GetS64(8) < 2L ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, 2);
                    // r2 = 2 is only the comparand. For r8 == 2, r2 then becomes 0 and the method
                    // returns without writing anything.
                    bool e = ctx->GetU64(8) == ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (e) {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    } else {
                        bool f = ctx->GetU64(8) == ctx->GetU64(2);
                        // r2 = 31 is kept for r8 == 3 and becomes the value the shared block
                        // stores at r16+16.
                        ctx->SetS32(2, 31);
                        if (f) {
                            sharedSetup = true;
                        } else {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                } else {
                    bool c = ctx->GetU64(8) == ctx->GetU64(0);
                    // r2 = 39 is set before the test so that the r8 == 0 block can store it at
                    // r16+16.
                    ctx->SetS32(2, 39);
                    if (c) {
                        // Builds four halfwords at r16+8 as (0, 64, 128, 128). The last two pass
                        // through the stack slots sp+4 and sp+6, and r16+20 is cleared.
                        ctx->SetS32(6, 128);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                        ctx->SetS32(3, 64);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 6u, (ushort)(ctx->GetU32(6)));
                        ctx->SetS32(4, ctx->GetS32(16) + 8);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)(ctx->GetU32(3)));
                        ctx->SetS32(7, 64);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8u, (ushort)(ctx->GetU32(0)));
                        ctx->SetS32(5, 5308416);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)(ctx->GetU32(6)));
                        // r19 keeps the base constant so the second lookup can rebuild the same r5
                        // after r5 has been overwritten.
                        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
                        ctx->SetS32(5, ctx->GetS32(5) + 19760);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)(ctx->GetU32(7)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)(ctx->GetU32(2)));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 6u));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)(ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
                        // Lookup: r4 = word at r17+140, index = byte at r17+240 shifted left by 4
                        // (times 16), then r2 = word at ([r4+52] + index) + 4. With index byte 3
                        // the shift gives 48, so r2 is read from [r4+52] + 52.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 240u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
                        ctx->SetS32(2, ((int)ctx->GetU32(2)) << 4);
                        // The word at r5+1096 decides whether to call. If it is non-zero,
                        // sub_003D9930 is called whenever r2 is non-zero; if it is zero, the call
                        // needs both r2 and r18 (the caller's r7) to be non-zero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1096u));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        bool h = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        if (!h) {
                            bool i = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, 4915200);
                            if (!i) {
                                // sub_003D9930 gets the looked-up word in r5 and a fixed constant
                                // in r4. Afterwards r5 takes r2, so whatever r2 holds after the
                                // call is what gets stored.
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 1231116ul);
                                ctx->SetS32(4, ctx->GetS32(4) + -26336);
                                sub_003D9930(ctx, ram);
                            }
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        } else {
                            bool k = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!k) {
                                bool l = ctx->GetU64(18) == ctx->GetU64(0);
                                ctx->SetS32(4, 4915200);
                                if (!l) {
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1231116ul);
                                    ctx->SetS32(4, ctx->GetS32(4) + -26336);
                                    sub_003D9930(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                }
                            }
                        }
                        ctx->SetS32(2, 26);
                        // Stores r5 at r16: zero when the entry word was zero, otherwise the
                        // loaded or post-call r2. 26 goes to r16+44 and zero to r16+4.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(2));
                        ctx->SetS32(3, 64);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 6u, (ushort)(ctx->GetU32(3)));
                        // The second record at r16+36 is (0, 0, 64, 64), again staged through sp+4
                        // and sp+6; r16+48 is cleared.
                        ctx->SetS32(4, ctx->GetS32(16) + 36);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                        // Rebuilds the same global base from r19, because r5 was used up by the
                        // first lookup.
                        ctx->SetS32(5, ctx->GetS32(19) + 19760);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 36u, (ushort)(ctx->GetU32(0)));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)(ctx->GetU32(3)));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)(ctx->GetU32(0)));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)(ctx->GetU32(0)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)(ctx->GetU32(2)));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 6u));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)(ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
                        // Same lookup and call rule as above, using the byte at r17+243 and the
                        // word at r4+64. Here the result in r2 is stored at r16+28 and r16+32 is
                        // cleared.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 243u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
                        ctx->SetS32(2, ((int)ctx->GetU32(2)) << 4);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1096u));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        bool m = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        if (!m) {
                            bool n = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, 4915200);
                            if (!n) {
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 1231268ul);
                                ctx->SetS32(4, ctx->GetS32(4) + -26336);
                                sub_003D9930(ctx, ram);
                            }
                        } else if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            bool p = ctx->GetU64(18) == ctx->GetU64(0);
                            ctx->SetS32(4, 4915200);
                            if (!p) {
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 1231268ul);
                                ctx->SetS32(4, ctx->GetS32(4) + -26336);
                                sub_003D9930(ctx, ram);
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
                        // Returns 2 for the two-record case.
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
                    } else {
                        // Negative selector: nothing is written and the method returns 0.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
            // Shared path for r8 == 1 (code 30, byte 241, word 56) and r8 == 3 (code 31, byte 242,
            // word 60).
            if (sharedSetup) {
                if (b) {
                    ctx->SetS32(2, 30);
                }
                // The record at r16+8 becomes (0, 0, 128, 128), and r16+20 receives the selector
                // itself, 1 or 3.
                ctx->SetS32(3, 128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(16) + 8);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 6u, (ushort)(ctx->GetU32(3)));
                ctx->SetS32(5, 5308416);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8u, (ushort)(ctx->GetU32(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)(ctx->GetU32(3)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)(ctx->GetU32(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)(ctx->GetU32(0)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)(ctx->GetU32(2)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 6u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)(ctx->GetU32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(8));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + (b ? 241u : 242u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (b ? 56u : 60u)));
                ctx->SetS32(2, ((int)ctx->GetU32(2)) << 4);
                // Unlike the r8 == 0 case, the global word is read at r5+20856 with r5 still at
                // the bare base. The same call rule on r2 and r18 applies.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20856u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                bool r = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                if (!r) {
                    bool s = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, 4915200);
                    if (!s) {
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 1231532ul);
                        ctx->SetS32(4, ctx->GetS32(4) + -26336);
                        sub_003D9930(ctx, ram);
                    }
                } else if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    bool x = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(4, 4915200);
                    if (!x) {
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 1231532ul);
                        ctx->SetS32(4, ctx->GetS32(4) + -26336);
                        sub_003D9930(ctx, ram);
                    }
                }
                // Stores the result at r16, clears r16+4 and returns r2 = 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            }
            // Reloads r16 to r19 and r31 from their entry slots and frees the 96 bytes before
            // OnReturn; r2 holds 2, 1 or 0.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
