/*
 * Holds two translated guest routines that run on a CpuContext register file and a flat guest ram
 * buffer. Arguments travel in registers 4 to 9, results in register 2, the stack pointer in
 * register 29 and the return address in register 31. sub_002F4E88 takes an object pointer and
 * makes a chain of calls on the sub-object 248 bytes into it. Twice, it picks a band of a pointer
 * table at offset 140 from the word at offset 320 and picks the next call by whether any entry in
 * the band points at a nonzero word. sub_002F50C8 fills a record in its own stack frame and passes
 * it to sub_003045D8 and sub_003448A8, then copies two result words into the caller's buffer. Both
 * reserve a frame, spill callee-saved registers and the return address, restore them, and end by
 * passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Diagnostics.Tracing;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object pointer in register 4. Results go back through the object and through
        /// the callees, not through a return register.
        /// </summary>
        public static unsafe void sub_002F4E88(CpuContext* ctx, byte* ram)
        {
            // 3100296 is 0x2F4E88, this routine's own guest address. When CheckEntry returns true,
            // the whole body is skipped.
            if (CheckEntry(3100296u, ctx, ram)) return;
            // Reserves a 304-byte frame. sp+0 up to sp+255 is scratch space that sub_003D6990
            // fills and sub_0027E2C0 reads. sp+256 holds the return address, and sp+272 and sp+288
            // hold the full 128-bit registers 17 and 16.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -304));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetVec(17));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288u), ctx->GetVec(16));
            // Register 17 keeps the incoming object pointer for the whole routine. Register 16
            // becomes the address of its sub-object at offset 248, which is the first argument of
            // every call here except sub_003D6990.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)((int)ctx->GetS32(17) + 248));
            Write64(ctx, ram, (uint)(ctx->GetU32(29) + 256u), ctx->GetU64(31));
            // Before each call, register 31 is loaded with the guest address following the call
            // site, because each callee ends by handing register 31 to OnReturn. 0x2F4EA8 is the
            // entry plus 0x20.
            ctx->SetU64(31, (ulong)(0x2F4EA8L));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

            sub_0027D850(ctx, ram);
            // Register 5 is built in two steps as 5046272 plus an offset. The offsets used in this
            // routine (22480, 22504, 22240, 22544, 22560, 22592, 22624, 22656) give distinct
            // addresses above that base.
            ctx->SetS32(5, (int)(5046272));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0x2F4EB8L));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 22480));

            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, (int)(1));
            ctx->SetU64(31, (ulong)(0x2F4EC4L));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

            sub_00276758(ctx, ram);
            // The word at object+320 goes in register 6 as the third argument, with the scratch
            // area at sp as the first.
            ctx->SetS32(6, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 320u)));
            ctx->SetS32(5, (int)(5046272));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0x2F4ED8L));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 22504));

            sub_003D6990(ctx, ram);
            ctx->SetS32(5, (int)(5046272));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0x2F4EE8L));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 22240));

            sub_0027DA00(ctx, ram);
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0x2F4EF4L));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

            // Passes the scratch area at sp, just written by sub_003D6990, as the second argument.
            sub_0027E2C0(ctx, ram);
            ctx->SetS32(5, (int)(5046272));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0x2F4F04L));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 22544));

            sub_0027E2C0(ctx, ram);
            // Rereads object+320 and subtracts 1 to choose a band: value 1 gives indexes 0 to 5,
            // value 2 gives 6 to 15, value 3 gives 16 to 26. Any other value skips the scan with
            // register 2 at 0.
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 320u)));
            ctx->SetS32(2, (int)(1));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + -1));

            // Register 4 ends as the first index and register 8 as the last, inclusive. The
            // index-0 band relies on register 4 being cleared on the next line.
            bool isOne = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            bool scan = true;
            if (!isOne) {
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 2L) ? 1 : 0));
                bool notBelowTwo = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(2));
                if (!notBelowTwo) {
                    bool isZero = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (isZero) {
                        ctx->SetS32(8, (int)(5));
                    } else {
                        // Register 16 is set to object+248 again on every path, so it holds the
                        // same value whichever branch ran.
                        ctx->SetS32(16, (int)((int)ctx->GetS32(17) + 248));
                        scan = false;
                    }
                } else {
                    bool isTwo = (ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (isTwo) {
                        ctx->SetS32(4, (int)(16));
                        ctx->SetS32(8, (int)(26));
                    } else {
                        ctx->SetS32(16, (int)((int)ctx->GetS32(17) + 248));
                        scan = false;
                    }
                }
            } else {
                ctx->SetS32(4, (int)(6));
                ctx->SetS32(8, (int)(15));
            }

            if (scan) {
                ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ctx->GetS64(8) < ctx->GetS64(5)) ? 1 : 0));
                // Guards against a last index below the first. None of the three bands above
                // triggers it.
                bool emptyRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, (int)((int)ctx->GetS32(17) + 248));
                if (!emptyRange) {
                    // Entry i is the word at object+140+4*i. Indexes 0 to 26 span offsets 140 to
                    // 247, ending where the sub-object at 248 starts. For value 2, the first entry
                    // read is at object+164.
                    ctx->SetS32(2, (int)((int)ctx->GetU32(5) << 2));
                    ctx->SetS32(9, (int)(1));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 140));
                    ctx->SetS32(6, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(17)));
                    ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                    // Each pass dereferences the current entry and then advances. Register 9 holds
                    // 1, so register 7 ends as 1 if any entry in the band points at a nonzero
                    // word, and 0 otherwise.
                    while (true) {
                        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 1));
                        ctx->SetS32(6, (int)((int)ctx->GetS32(6) + 4));
                        // Register 3 turns 1 only once the incremented index passes the last, so
                        // the entry at the last index is still checked before leaving.
                        ctx->SetU64(3, (ulong)((ctx->GetS64(8) < ctx->GetS64(5)) ? 1 : 0));
                        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                        bool pastEnd = !(ctx->GetU64(3) == ctx->GetU64(0));
                        if (ctx->GetU64(2) != 0ul) {
                            ctx->SetU64(7, (ulong)(ctx->GetU64(9)));
                        }
                        // Stops at the first nonzero word or after the last index. The next entry
                        // is loaded only when the loop continues.
                        if (pastEnd || !(ctx->GetU64(7) == ctx->GetU64(0))) break;
                        ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                    }
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
            }

            // A nonzero scan result selects the call with offset 22560, and zero selects 22592.
            // Both paths then reread object+320 into register 2.
            bool notFound = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!notFound) {
                ctx->SetS32(5, (int)(5046272));
                ctx->SetU64(31, (ulong)(0x2F4FC0L));
                ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 22560));
                sub_0027E2C0(ctx, ram);
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 320u)));
            } else {
                ctx->SetS32(5, (int)(5046272));
                ctx->SetU64(31, (ulong)(0x2F4FD4L));
                ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 22592));
                sub_0027E2C0(ctx, ram);
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 320u)));
            }

            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            bool isZeroMode = (ctx->GetU64(2) == ctx->GetU64(0));
            // This second band choice adds 1 instead of subtracting it: value -1 gives 0 to 5,
            // value 0 gives 6 to 15, value 1 gives 16 to 26. Other values leave register 2 at 0
            // without scanning.
            ctx->SetS32(3, (int)((int)ctx->GetS32(2) + 1));
            bool scanAgain = true;
            if (!isZeroMode) {
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 2L) ? 1 : 0));
                bool notBelowTwo = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(2));
                if (!notBelowTwo) {
                    bool isZero = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (isZero) {
                        ctx->SetS32(8, (int)(5));
                    } else {
                        scanAgain = false;
                    }
                } else {
                    bool isTwo = (ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (isTwo) {
                        ctx->SetS32(4, (int)(16));
                        ctx->SetS32(8, (int)(26));
                    } else {
                        scanAgain = false;
                    }
                }
            } else {
                ctx->SetS32(4, (int)(6));
                ctx->SetS32(8, (int)(15));
            }

            // Same inclusive scan as the first one, with register 7 cleared before the range check
            // so it starts at 0.
            if (scanAgain) {
                ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ctx->GetS64(8) < ctx->GetS64(5)) ? 1 : 0));
                bool emptyRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!emptyRange) {
                    ctx->SetS32(2, (int)((int)ctx->GetU32(5) << 2));
                    ctx->SetS32(9, (int)(1));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 140));
                    ctx->SetS32(6, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(17)));
                    ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                    while (true) {
                        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 1));
                        ctx->SetS32(6, (int)((int)ctx->GetS32(6) + 4));
                        ctx->SetU64(3, (ulong)((ctx->GetS64(8) < ctx->GetS64(5)) ? 1 : 0));
                        ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                        bool pastEnd = !(ctx->GetU64(3) == ctx->GetU64(0));
                        if (ctx->GetU64(2) != 0ul) {
                            ctx->SetU64(7, (ulong)(ctx->GetU64(9)));
                        }
                        if (pastEnd || !(ctx->GetU64(7) == ctx->GetU64(0))) break;
                        ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                    }
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
            }

            // A nonzero result selects offset 22624, and zero selects 22656. Register 5's base is
            // loaded before the branch, so both paths add to it.
            bool nothingFound = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (int)(5046272));
            if (!nothingFound) {
                ctx->SetS32(5, (int)(5046272));
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(0x2F508CL));
                ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 22624));
                sub_0027E2C0(ctx, ram);
            } else {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(0x2F50A0L));
                ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 22656));
                sub_0027E2C0(ctx, ram);
            }

            ctx->SetU64(31, (ulong)(0x2F50A8L));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // Last call on the sub-object. After it, the word at object+288 is copied to
            // object+340 while the saved registers are being restored.
            sub_0027D910(ctx, ram);
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 288u)));
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288u)));
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 340u), ctx->GetU32(2));
            ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272u)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 256u)));
            // Releases the 304-byte frame after registers 16, 17 and 31 have been reloaded from
            // it.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 304));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Takes a buffer pointer in register 4, further arguments in registers 6, 7 and 8, and a
        /// float argument in f12; register 5 is not read. It writes two words into the buffer and
        /// returns the buffer pointer in register 2.
        /// </summary>
        public static unsafe void sub_002F50C8(CpuContext* ctx, byte* ram)
        {
            // 3100872 is 0x2F50C8, this routine's own guest address.
            if (CheckEntry(3100872u, ctx, ram)) return;
            // Reserves a 224-byte frame. sp+0 to sp+87 is a record given to sub_003045D8 and
            // sub_003448A8, and sp+96 holds the return address. sp+112 to sp+207 hold the 128-bit
            // registers 16 to 21, and sp+208 holds f20.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -224));
            // Register 1 carries a raw single-precision bit pattern into f0, which is then stored
            // at sp+64 and sp+68.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(17));
            ctx->SetS32(17, (int)(5046272));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(16));
            // Register 17 ends as 5046272 minus 6752 and is stored at sp+56. The same word is
            // written there again after sub_003045D8.
            ctx->SetS32(17, (int)((int)ctx->GetS32(17) + -6752));
            // Register 16 points at the 16-byte block at sp+64, used first as staging space and
            // later as the fourth argument.
            ctx->SetS32(16, (int)((int)ctx->GetS32(29) + 64));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(18));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(19));
            // Incoming registers 4, 6, 7 and 8 move into callee-saved registers 18, 19, 20 and 21
            // so they survive the calls below.
            ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(20));
            ctx->SetU64(19, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(21));
            ctx->SetU64(20, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
            Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU64(31));
            ctx->SetU64(21, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetFpuBits(20));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), ctx->GetU32(17));
            // sp+0 of the record is set to 0.
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetFpuBits(0));
            // The unaligned left/right pair moves the eight bytes at sp+64 to sp+71 through
            // register 2 to sp+4 to sp+11, so sp+4 and sp+8 both get the bit pattern.
            LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 71u));
            LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 64u));
            StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 11u));
            StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 4u));
            // After sp+64 to sp+71 is zeroed, the same eight-byte copy clears sp+44 to sp+51.
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetU32(0));
            LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 71u));
            LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 64u));
            StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 51u));
            StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 44u));
            ctx->SetU64(31, (ulong)(0x2F5150L));
            // f12 is kept in f20 across sub_003BD250 and sub_003BFC60 and put back before
            // sub_003045D8, which is why f20 was spilled.
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // The result of sub_003BD250 is the first argument to sub_003BFC60, called with 16,
            // 16, 0 and 0. Its result is kept at sp+12.
            ctx->SetS32(5, (int)(16));
            ctx->SetS32(6, (int)(16));
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0x2F5168L));
            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003BFC60(ctx, ram);
            // A second bit pattern is written to all four words sp+64 to sp+79, replacing the
            // first.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(2));
            // Arguments for sub_003045D8: register 4 is the record at sp, 5 the caller's register
            // 7, 6 the caller's register 8, 7 the block at sp+64, 8 zero and 9 the caller's
            // register 6. sp+36 is cleared first.
            ctx->SetU64(9, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
            ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetU32(0));
            ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetFpuBits(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetFpuBits(0));
            ctx->SetU64(31, (ulong)(0x2F51A8L));
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetFpuBits(0));
            sub_003045D8(ctx, ram);
            // After the call, the words at sp+36 and sp+48 are copied to offsets 0 and 4 of the
            // caller's buffer and to sp+80 and sp+84 of the record.
            ctx->SetFpuBits(1, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36u)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            // sp+56 gets the register 17 value again before the record goes to sub_003448A8.
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), ctx->GetU32(17));
            Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetFpuBits(1));
            Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4u), ctx->GetFpuBits(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetFpuBits(1));
            ctx->SetU64(31, (ulong)(0x2F51CCL));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84u), ctx->GetFpuBits(0));
            sub_003448A8(ctx, ram);
            ctx->SetU64(31, (ulong)(0x2F51D4L));
            // The word saved at sp+12 from sub_003BFC60 becomes the second argument of
            // sub_003BFF60, with a fresh sub_003BD250 result as the first.
            ctx->SetS32(16, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12u)));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0x2F51E0L));
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            // Returns the caller's buffer pointer, held since entry in register 18.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
            ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
            ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
            ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
            ctx->SetVec(20, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
            ctx->SetVec(21, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
            // Restores f20 last among the saved values, then releases the 224-byte frame.
            ctx->SetFpuBits(20, Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 224));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
    }
}
