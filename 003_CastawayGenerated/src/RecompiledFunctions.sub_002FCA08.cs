/*
 * Walks an array of 8-byte entries, matches each entry against seven fixed keys through
 * sub_003DE7D8, and writes the converted value of the first matching key into a record whose
 * address arrives in register 4. Registers 5 and 6 carry the entry array and a count. The loop
 * tests against count minus one and advances its counter by two per entry. The first key's value
 * goes through sub_003E0188 and is stored from register 2 at record offset 0. The other six go
 * through sub_003E0168 and are stored from FPU register 0 at offsets 4 to 24.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        #region sub_002FCA08
        public static unsafe void sub_002FCA08(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true the whole body is skipped, without building the frame
            // or touching the record.
            if (RuntimeDispatcher.CheckEntry(3131912u, ctx, ram)) {
                return;
            }
            // Reserves 160 bytes: nine 128-bit register saves at offsets 16 through 144, plus the
            // 64-bit return address at offset 0; the epilogue reads back the same offsets, so
            // changing one side alone corrupts the restored registers.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // Adding register 0, the MIPS zero register, is a plain copy; register 17 keeps the
            // record pointer across calls because register 4 is reused as an argument.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            // With a count of 1 or less no entry is read. Example: count 5 gives 4, so the loop
            // runs at counter 0 and 2 and stops at 4, handling two entries.
            ctx->SetS32(2, ctx->GetS32(19) + -1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
            bool noEntries = ctx->GetS64(2) <= 0;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!noEntries) {
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                // Registers 30 and 20 through 23 hold the same base so each key lookup can add its
                // own offset, even though the calls may overwrite register 2.
                ctx->SetS32(30, 5046272);
                ctx->SetS32(23, 5046272);
                ctx->SetS32(22, 5046272);
                ctx->SetS32(21, 5046272);
                ctx->SetS32(20, 5046272);
                bool moreEntries;
                do {
                    ctx->SetS32(2, 5046272);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Register 31 gets a distinct return address before each call.
                    ctx->SetU64(31, 3132024ul);
                    ctx->SetS32(5, ctx->GetS32(2) + 26112);
                    sub_003DE7D8(ctx, ram);
                    // A zero in register 2 after sub_003DE7D8 counts as a match; register 2 is
                    // then reloaded with the base so the second lookup can add its offset to it.
                    bool matched = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5046272);
                    if (matched) {
                        ctx->SetU64(31, 3132040ul);
                        // The entry's second word, at offset 4, is passed to sub_003E0188, and its
                        // integer result in register 2 goes to record offset 0.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        sub_003E0188(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    }
                    // Each following block runs only while no earlier key matched, so an entry
                    // updates at most one record field and later keys are not compared once one
                    // hits.
                    if (!matched) {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 3132060ul);
                        ctx->SetS32(5, ctx->GetS32(2) + 26400);
                        sub_003DE7D8(ctx, ram);
                        matched = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 4 is set back to the entry address after the call because the
                        // next comparison needs it as its first argument.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (matched) {
                            ctx->SetU64(31, 3132076ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            sub_003E0168(ctx, ram);
                            // sub_003E0168 returns in FPU register 0, and its raw bits are stored,
                            // so the field receives the float unchanged.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
                        }
                    }
                    if (!matched) {
                        ctx->SetU64(31, 3132092ul);
                        ctx->SetS32(5, ctx->GetS32(30) + 26408);
                        sub_003DE7D8(ctx, ram);
                        matched = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (matched) {
                            ctx->SetU64(31, 3132108ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            sub_003E0168(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(0));
                        }
                    }
                    if (!matched) {
                        ctx->SetU64(31, 3132124ul);
                        ctx->SetS32(5, ctx->GetS32(23) + 26416);
                        sub_003DE7D8(ctx, ram);
                        matched = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (matched) {
                            ctx->SetU64(31, 3132140ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            sub_003E0168(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(0));
                        }
                    }
                    if (!matched) {
                        ctx->SetU64(31, 3132156ul);
                        ctx->SetS32(5, ctx->GetS32(22) + 26424);
                        sub_003DE7D8(ctx, ram);
                        matched = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (matched) {
                            ctx->SetU64(31, 3132172ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            sub_003E0168(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(0));
                        }
                    }
                    if (!matched) {
                        ctx->SetU64(31, 3132188ul);
                        ctx->SetS32(5, ctx->GetS32(21) + 26128);
                        sub_003DE7D8(ctx, ram);
                        matched = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (matched) {
                            ctx->SetU64(31, 3132204ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            sub_003E0168(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetFpuBits(0));
                        }
                    }
                    if (!matched) {
                        ctx->SetU64(31, 3132220ul);
                        ctx->SetS32(5, ctx->GetS32(20) + 26144);
                        sub_003DE7D8(ctx, ram);
                        // Last key: nothing after it depends on the result, so the match flag is
                        // not updated.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetU64(31, 3132236ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            sub_003E0168(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetFpuBits(0));
                        }
                    }
                    // The counter steps by two per entry while the entry pointer steps by 8 bytes,
                    // so the count is measured in 4-byte words, two per entry.
                    ctx->SetS32(18, ctx->GetS32(18) + 2);
                    ctx->SetS32(2, ctx->GetS32(19) + -1);
                    // Set-on-less-than: register 2 becomes 1 while the counter is still below
                    // count minus one, and the loop repeats on a nonzero value.
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul);
                    moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + 8);
                } while (moreEntries);
            }
            // Restores every saved register from the prologue's offsets before the frame is
            // released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // Control returns through the dispatcher using the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        #endregion sub_002FCA08
    }
}
