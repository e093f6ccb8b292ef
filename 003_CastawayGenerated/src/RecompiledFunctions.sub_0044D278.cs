/*
 * Resizes a guest-memory array of 88-byte records to the count in a1. The array is described by a
 * three-word header at a0: data pointer at +0, count at +4, capacity at +8. a2 optionally gives
 * the capacity to keep, and zero means use the new count. Records past the new count are first
 * handed one by one to a function pointer found through each record's word at +84. Then the target
 * capacity picks the path: zero frees the buffer and clears the header, an unchanged capacity only
 * rewrites the count, and any other value moves the kept records into a buffer from sub_00412C50
 * and frees the old one. When the count grows and no allocation failed, sub_003DCBF8 is run on
 * each added slot; the frame's low 16 bytes carry the target capacity, new buffer, copy counter
 * and grow flag between these phases.
 */
namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions {
    public static unsafe void sub_0044D278(CpuContext* ctx, byte* ram) {
        // 4510328 is 0x44D278, this routine's own guest address. When CheckEntry returns true, the
        // routine exits before touching the stack pointer or any register.
        if (RuntimeDispatcher.CheckEntry(4510328, ctx, ram)) return;
        // Reserves a 176-byte guest frame. Bytes 0–15 hold locals: target capacity at +0, new
        // buffer at +4, copy counter at +8 and grow flag at +12. ra is saved at +16, and s8 plus
        // s0–s7 are saved as full 128-bit values from +32 to +160.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        // Adding register 0, which always reads zero, is a plain move. s3 keeps the header pointer
        // from a0, and s4 just below keeps the new count from a1, for the rest of the routine.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        // s8 takes the old count from header +4. The shrink test, grow test and grow flag use this
        // snapshot instead of rereading the header.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
        // Target capacity is a2 when non-zero, otherwise the new count already in v0. For example,
        // a1 = 5, a2 = 0 stores 5, while a1 = 5, a2 = 8 stores 8.
        if (ctx->GetU64(6) != 0) {
            ctx->SetU64(2, ctx->GetU64(6));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // Signed set-less-than: v0 is 1 only when the new count is below the old one, which
        // selects the shrink pass.
        ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(30)) ? 1UL : 0UL);
        bool notShrinkingFirst = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 88);
        if (!notShrinkingFirst) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            {
                // Emulates a MIPS mult: the 64-bit product is split into LO and HI, and v0 keeps
                // the low 32 bits. A count times 88 beyond the int range therefore wraps.
                long _tmp = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)(_tmp));
                ctx->HI = unchecked((ulong)(int)(_tmp >> 32));
                ctx->SetS32(2, (int)_tmp);
            }
            // The counter is (old − new) − 1 and runs down to −1, giving old − new iterations. For
            // example, old 7 and new 4 give 2, 1, 0, so three calls.
            ctx->SetS32(17, ctx->GetS32(30) - ctx->GetS32(20));
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            ctx->SetS32(3, -1);
            bool nothingToDestroy = ctx->GetU64(17) == ctx->GetU64(3);
            // s0 = data + new × 88, the first record beyond the new count.
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
            if (!nothingToDestroy) {
                ctx->SetS32(18, -1);
                // Each record's word at +84 points to a table. The table's signed 16-bit value at
                // +8 is added to the record address to form a0, and its word at +12 is the call
                // target. a1 is 2, and a2 is the unadjusted record address.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                while (true) {
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetS32(16, ctx->GetS32(16) + 88);
                    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8)));
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    uint target0 = ctx->GetU32(2);
                    // ra is set to the guest address after the call site, as a jal would, before
                    // control goes through the dispatcher.
                    ctx->SetU64(31, 0x44D310);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                    // The next record's table pointer is loaded only after the exit test, so
                    // nothing is read past the last record.
                    if (ctx->GetU64(17) == ctx->GetU64(18)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                }
            }
        }
        // Reloads the target capacity stored at entry. With the choice made above, it is zero only
        // when both a1 and a2 were zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool finished = false;
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        } else {
            // With a zero target capacity, the buffer pointer goes to sub_00412CE0 as a1, with a0
            // = 0x590000 − 0x40C0, the same first argument the allocation call gets. The grow flag
            // is parked at +12 first because a3 does not survive the call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(7, (ctx->GetS64(30) < ctx->GetS64(20)) ? 1UL : 0UL);
            ctx->SetS32(4, 0x590000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(7));
            ctx->SetU64(31, 0x44D33C);
            ctx->SetS32(4, ctx->GetS32(4) + -0x40c0);
            sub_00412CE0(ctx, ram);
            // The header's pointer, capacity and count are all cleared after the buffer is handed
            // off.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0));
            finished = true;
        }
        if (!finished) {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // v0 holds the current capacity from header +8. A match needs no new buffer, so only
            // the count is written and the grow flag is recorded.
            bool sameCapacity = ctx->GetU64(2) == ctx->GetU64(8);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (sameCapacity) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(20));
                ctx->SetU64(2, (ctx->GetS64(30) < ctx->GetS64(20)) ? 1UL : 0UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
            } else {
                ctx->SetS32(5, 88);
                ctx->SetU64(7, (ctx->GetS64(30) < ctx->GetS64(20)) ? 1UL : 0UL);
                ctx->SetS32(4, 0x590000);
                {
                    // Byte size of the new buffer is target capacity × 88; for example, 10 records
                    // give 880.
                    long _tmp = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                    ctx->LO = unchecked((ulong)(int)(_tmp));
                    ctx->HI = unchecked((ulong)(int)(_tmp >> 32));
                    ctx->SetS32(5, (int)_tmp);
                }
                ctx->SetS32(4, ctx->GetS32(4) + -0x40c0);
                ctx->SetS32(6, 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(7));
                // Shifting left then right by 32 clears the upper half of a1, so the size is
                // passed as an unsigned 32-bit value. a2 = 16 is the third argument to
                // sub_00412C50.
                ctx->SetU64(5, ctx->GetU64(5) << 32);
                ctx->SetU64(31, 0x44D390);
                ctx->SetU64(5, ctx->GetU64(5) >> 32);
                sub_00412C50(ctx, ram);
                // A zero return is handled as failure, taking the branch that clears the grow flag
                // and leaves the header untouched. Otherwise the new buffer is parked at +4 so it
                // survives the later calls.
                bool allocFailed = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                if (!allocFailed) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // With no old buffer there is nothing to carry over, and the new buffer goes
                    // straight into the header.
                    bool noOldData = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    if (!noOldData) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        // s2 = min(old count, new count), the number of records carried over; for
                        // example, old 6 and new 4 give 4. The count is reread from the header
                        // here rather than taken from s8.
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(20)) ? 1UL : 0UL);
                        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0) {
                            ctx->SetU64(18, ctx->GetU64(20));
                        }
                        bool noElements = ctx->GetU64(18) == ctx->GetU64(0);
                        // sub_003DCBF8 is called with a0 on each of the first s2 slots of the new
                        // buffer, stepping 88 bytes, before any data is copied into them.
                        ctx->SetS32(16, ctx->GetS32(18) + -1);
                        if (!noElements) {
                            ctx->SetS32(21, -1);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            bool moreToConstruct;
                            do {
                                ctx->SetS32(16, ctx->GetS32(16) + -1);
                                ctx->SetU64(31, 0x44D3D4);
                                ctx->SetS32(17, ctx->GetS32(17) + 88);
                                sub_003DCBF8(ctx, ram);
                                moreToConstruct = ctx->GetU64(16) != ctx->GetU64(21);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            } while (moreToConstruct);
                        }
                        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        ctx->SetS32(2, ctx->GetS32(18) + -1);
                        bool nothingToCopy = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        if (!nothingToCopy) {
                            ctx->SetS32(21, -1);
                            // s6 walks the new buffer and s7 the old one. The remaining count is
                            // kept at +8 because the inner call reuses registers. It starts at s2
                            // − 2, and the loop stops after the pass that reads −1, so it still
                            // runs s2 times; for example, s2 = 3 stores 1, 0, −1.
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            bool moreElements;
                            do {
                                ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                                ctx->SetS32(23, ctx->GetS32(18) + 88);
                                ctx->SetS32(22, ctx->GetS32(17) + 88);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                // The first 64 bytes of each record are copied one byte at a time.
                                // a1 counts 63 down to −1, so 64 bytes move.
                                ctx->SetS32(5, 63);
                                ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                                bool moreBytes;
                                do {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), unchecked((byte)ctx->GetU32(2)));
                                    moreBytes = ctx->GetU64(5) != ctx->GetU64(21);
                                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                                } while (moreBytes);
                                // The words at +64 and +68 are copied directly.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64));
                                ctx->SetS32(16, ctx->GetS32(18) + 72);
                                ctx->SetS32(4, ctx->GetS32(17) + 72);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(3));
                                ctx->SetU64(31, 0x44D454);
                                // sub_00101CD8 gets a0 = new record + 72, a1 = the old record's
                                // word at +76 and a2 = 0. Afterwards, the new record's word at +72
                                // is read as the destination array and the old record's word at
                                // +72 as the source.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                sub_00101CD8(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                // a1 = entry count − 1, so a count of zero skips the entry copy.
                                bool noEntries = ctx->GetU64(5) == ctx->GetU64(21);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72));
                                if (!noEntries) {
                                    // Both pointers start 80 bytes before their arrays and advance
                                    // 96 before each entry, so the first pass addresses base + 16.
                                    // Offsets such as 4294967280 wrap modulo 2^32 to −16, reaching
                                    // base + 0.
                                    ctx->SetS32(4, ctx->GetS32(4) + -80);
                                    ctx->SetS32(16, ctx->GetS32(2) + -80);
                                    ctx->SetS32(6, -1);
                                    bool moreEntries;
                                    do {
                                        ctx->SetS32(16, ctx->GetS32(16) + 96);
                                        ctx->SetS32(4, ctx->GetS32(4) + 96);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280));
                                        ctx->SetS32(5, ctx->GetS32(5) + -1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294967280, ctx->GetU32(2));
                                        // The unaligned left/right load and store pair moves bytes
                                        // base + 4 to base + 11, and base + 12 is a separate word.
                                        // Next, base + 16 to base + 79 move as four 128-bit quads
                                        // and base + 80 to base + 95 as four words through the FPU
                                        // registers, covering all 96 bytes.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 4294967291);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 4294967284);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967292));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 4294967291);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 4294967284);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294967292, ctx->GetU32(2));
                                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16)));
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
                                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 16));
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16, ctx->GetVec(3));
                                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 32));
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32, ctx->GetVec(2));
                                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 48));
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48, ctx->GetVec(3));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64, ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68, ctx->GetFpuBits(1));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 72, ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                                        moreEntries = ctx->GetU64(5) != ctx->GetU64(6);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76, ctx->GetFpuBits(1));
                                    } while (moreEntries);
                                }
                                // Reloads the outer counter from the stack, since v0 and the
                                // argument registers were reused by the entry loop.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                                moreElements = ctx->GetU64(2) != ctx->GetU64(21);
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                            } while (moreElements);
                        }
                        // Each old record gets the same table-driven call as in the shrink pass,
                        // walking the old buffer from its start. The count comes from the header,
                        // which still holds the old count.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(2, -1);
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        bool nothingOldToDestroy = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        if (!nothingOldToDestroy) {
                            ctx->SetS32(18, -1);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                            while (true) {
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(16, ctx->GetS32(16) + 88);
                                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8)));
                                ctx->SetS32(17, ctx->GetS32(17) + -1);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                                uint target1 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x44D530);
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                                if (ctx->GetU64(17) == ctx->GetU64(18)) break;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                            }
                        }
                        // The old buffer is then released through sub_00412CE0 with the same first
                        // argument as the allocation. v0 is reloaded with the new buffer because
                        // the call may change it.
                        ctx->SetS32(8, 0x590000);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetU64(31, 0x44D548);
                        ctx->SetS32(4, ctx->GetS32(8) + -0x40c0);
                        sub_00412CE0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    }
                    // Header update after a successful allocation: data pointer, then count = new
                    // count, then capacity = target capacity from the stack.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(3));
                } else {
                    // Failed allocation: clearing the grow flag skips the grow pass below.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
                }
            }
        }
        // The grow flag is 1 only when the old count was below the new one and no allocation
        // failed.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        bool notGrowing = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(2, 88);
        if (!notGrowing) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            {
                long _tmp = (long)ctx->GetS32(30) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)(_tmp));
                ctx->HI = unchecked((ulong)(int)(_tmp >> 32));
                ctx->SetS32(2, (int)_tmp);
            }
            // Calls sub_003DCBF8 on each slot from data + old × 88 up to the new count. The data
            // pointer is read from the header, so a freshly allocated buffer is used. The counter
            // new − old − 1 runs down to −1; for example, old 2 and new 5 give three calls.
            ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(30));
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            ctx->SetS32(3, -1);
            bool nothingToAdd = ctx->GetU64(16) == ctx->GetU64(3);
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
            if (!nothingToAdd) {
                ctx->SetS32(18, -1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool moreToAdd;
                do {
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetU64(31, 0x44D59C);
                    ctx->SetS32(17, ctx->GetS32(17) + 88);
                    sub_003DCBF8(ctx, ram);
                    moreToAdd = ctx->GetU64(16) != ctx->GetU64(18);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                } while (moreToAdd);
            }
        }
        // Restores s0–s7, s8 and ra from the offsets used at entry, then releases the 176-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control goes back to the guest address in ra through the dispatcher; the routine itself
        // returns no host value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
