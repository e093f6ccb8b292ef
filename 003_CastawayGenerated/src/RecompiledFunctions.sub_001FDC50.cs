/*
 * Runs an emulated routine on the register file in ctx and the memory in ram. It saves r16–r19 and
 * r31 in an 80-byte stack frame. It then checks a word loaded through r4 against a word stored at
 * a fixed address. If they differ, it walks 72 records of 24 bytes and writes a 0-or-1 flag into
 * each one. It restores the saved registers before returning through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // sub_001FDC50 @ 0x001FDC50
    public static unsafe void sub_001FDC50(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it handled this entry address, the body is skipped
        // entirely.
        if (RuntimeDispatcher.CheckEntry(0x001FDC50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        // r16–r19 are overwritten by the record loop, so all 128 bits of each are saved and then
        // restored at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetVec(19));
        // A null r4 skips both loads, which leaves r2 at the zero it was given and so skips the
        // loop.
        bool condition = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(0), ctx->GetU64(31));
        if (!condition) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(24)));
            bool condition_0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ((int)5308416));
            if (!condition_0) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(20132)));
                // The XOR followed by the unsigned "0 < x" test sets r2 to 1 exactly when the two
                // words differ.
                ctx->SetU64(2, ctx->GetU64(4) ^ ctx->GetU64(2));
                ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
            }
        }
        bool condition_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ((int)6029312));
        if (!condition_1) {
            // r16 walks the records and r18 is the end bound 1728 bytes later, which gives 1728 /
            // 24 = 72 records. r19 holds the constant 1 written for set flags.
            ctx->SetS32(17, ((int)4784128));
            ctx->SetS32(16, ctx->GetS32(2) + -31296);
            ctx->SetS32(19, 1);
            ctx->SetS32(18, ctx->GetS32(16) + 1728);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(9624)));
            bool condition_5;
            do {
                // While the table pointer at r17+9624 is zero, the code calls sub_003C03B0 with
                // 296 in r4. It passes that result in r4 to sub_0024FC08 and stores the returned
                // r2 as the pointer.
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(16)));
                } else {
                    // r31 is loaded before each call so that the callee's return goes back to the
                    // matching point in this routine.
                    ctx->SetU64(31, (2088120UL));
                    ctx->SetS32(4, 296);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, (2088128UL));
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0024FC08(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(9624), ctx->GetU32(2));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(16)));
                }
                // The record's byte at +16 minus one is tested as unsigned below 71, so only the
                // values 1–71 index the table. A 0 wraps to a huge value and yields flag 0.
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetU64(2, (ctx->GetU64(3) < 71UL) ? 1UL : 0UL);
                bool condition_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(9624)));
                if (!condition_2) {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                } else {
                    // For example, a byte of 5 gives index 4, which reads the table byte at
                    // pointer+4+218.
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)(218)));
                    // The flag is 1 only if both bit 0 and bit 1 of that table byte are set.
                    // Otherwise it is 0.
                    ctx->SetU64(2, (ctx->GetU64(3) & 1UL));
                    bool condition_4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!condition_4) {
                        ctx->SetU64(2, (ctx->GetU64(3) & 2UL));
                        if (ctx->GetU64(2) != 0UL) {
                            ctx->SetU64(4, ctx->GetU64(19));
                        }
                    }
                    ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                }
                // The flag is written to offset 20 of the current record, and then r16 advances to
                // the next record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(20), ctx->GetU32(2));
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                condition_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The pointer is reloaded because the next iteration tests it again.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(9624)));
            } while (condition_5);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(0)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)(80));
        // The stack pointer is restored first, and then control returns to the address held in
        // r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
