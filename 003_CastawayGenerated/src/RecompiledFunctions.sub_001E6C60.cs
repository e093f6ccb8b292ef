/*
 * Walks an array of 48-byte records reached through the structure passed in register 4. For each
 * record that sub_00245B30 accepts, it decides whether to release that record. Releasing calls
 * sub_00245908 and then sub_002458D0 on the record, and then decrements the word at structure
 * offset 16. When bit 0 of byte 25 of the sub_00245AD8 result is set, the record is tested against
 * a byte range at offsets 29 and 30 using the float at structure offset 48. Otherwise the record
 * is released when sub_00245AE0 returns nonzero. Registers 16–18 and 31 live in a 64-byte stack
 * frame for the whole call and are restored before returning through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001E6C60(
        CpuContext* ctx,
        byte* ram)
    {
        // If the dispatcher handles this entry address itself, the function returns at once,
        // before any stack frame is opened.
        if (RuntimeDispatcher.CheckEntry(0x001E6C60, ctx, ram)) return;
        // Opens a 64-byte frame: registers 16, 17 and 18 are saved as full 128-bit values at
        // offsets 48, 32 and 16, and register 31 at offset 0, the same layout the epilogue reads
        // back.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), ctx->GetVec(18));
        // Register 16 keeps the structure pointer for the whole function, because register 4 is
        // rewritten before every call.
        ctx->SetU64(16, (ulong)((ulong)(ulong)ctx->GetU64(4) + (ulong)(ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Loads the record count from offset 28; a count of zero or less skips the loop entirely.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28)));
        bool check_1 = (ctx->GetS64(2) <= 0);
        // Register 18 is the record index, and register 17 (zeroed below) is the current record's
        // byte offset, which advances by 48 each pass.
        ctx->SetU64(18, (ulong)((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)));
        if (!check_1)
        {
            ctx->SetU64(17, (ulong)((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)));
            bool check_2;
            do
            {
                // Each call receives the record address, which is the array base at offset 12 plus
                // the offset in register 17, so record 2 sits at base + 96.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12)));
                // Register 31 holds the return address the dispatcher expects after the call.
                ctx->SetU64(31, 1993876);
                ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(17)));
                sub_00245B30(ctx, ram);
                // A record for which sub_00245B30 returns zero is skipped and goes straight to the
                // loop step.
                if ((ulong)ctx->GetU64(2) != (ulong)(ulong)ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12)));
                    ctx->SetU64(31, 1993896);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(17)));
                    sub_00245AD8(ctx, ram);
                    // Bit 0 of byte 25 of the sub_00245AD8 result chooses between the range test
                    // (bit set) and the sub_00245AE0 test (bit clear).
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(2) + 25)));
                    ctx->SetU64(3, (ulong)((ulong)(ulong)ctx->GetU64(3) & (ulong)1));
                    bool check_3 = ((ulong)ctx->GetU64(3) == (ulong)(ulong)ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12)));
                    bool release;
                    if (!check_3)
                    {
                        ctx->SetU64(31, 1993920);
                        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(17)));
                        sub_00245AD8(ctx, ram);
                        // The second sub_00245AD8 result stays in register 4 so that bytes 29 and
                        // 30 can be reread below.
                        ctx->SetU64(4, (ulong)((ulong)(ulong)ctx->GetU64(2) + (ulong)(ulong)ctx->GetU64(0)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 29)));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 30)));
                        // If byte 29 is below byte 30, the bounds form an ordinary range [byte29,
                        // byte30); otherwise the range wraps and the test that starts at check_8
                        // handles it.
                        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(3)) ? 1 : 0));
                        bool check_4 = ((ulong)ctx->GetU64(2) == (ulong)(ulong)ctx->GetU64(0));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 29)));
                        bool decided = false;
                        if (!check_4)
                        {
                            // F1 gets the float at structure offset 48, which is compared against
                            // each byte after converting the byte to float.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 48)));
                            ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                            bool check_5 = !(ctx->Cop1Condition);
                            ctx->SetU64(2, (ulong)((ulong)(ulong)ctx->GetU64(3) + (ulong)(ulong)ctx->GetU64(0)));
                            if (!check_5)
                            {
                                ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                bool check_6 = ctx->Cop1Condition;
                                ctx->SetS32(2, 1);
                                // When byte29 <= value < byte30, register 2 stays 1 and the record
                                // is kept; for example, bounds 6 and 18 keep a value of 12.0,
                                // while 20.0 falls through and is released.
                                decided = check_6;
                            }
                            if (!decided)
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 29)));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 30)));
                                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(3)) ? 1 : 0));
                                bool check_7 = !((ulong)ctx->GetU64(2) == (ulong)(ulong)ctx->GetU64(0));
                                // Reaching this point in the ordinary case means the value lies
                                // outside the range, so register 2 becomes 0 and decided is always
                                // true.
                                ctx->SetU64(2, (ulong)((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)));
                                decided = check_7;
                                if (!decided)
                                {
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 29)));
                                }
                            }
                        }
                        // In the wrapping case the record is kept when the value is at least byte
                        // 29 or below byte 30; for example, bounds 20 and 4 keep 22.0 and 2.0 but
                        // release 10.0.
                        if (!decided)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 48)));
                            ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                            bool check_8 = ctx->Cop1Condition;
                            ctx->SetS32(2, 1);
                            if (!check_8)
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + 30)));
                                ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                bool check_9 = ctx->Cop1Condition;
                                ctx->SetS32(2, 1);
                                if (!check_9)
                                {
                                    ctx->SetU64(2, (ulong)((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)));
                                }
                            }
                        }
                        // The record is released when register 2 is zero.
                        bool check_10 = ((ulong)ctx->GetU64(2) == (ulong)(ulong)ctx->GetU64(0));
                        release = check_10;
                        if (release)
                        {
                            // Register 4 now holds the sub_00245AD8 result, so the array base is
                            // reloaded before the release calls add the record offset.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12)));
                        }
                    }
                    else
                    {
                        ctx->SetU64(31, 1994120);
                        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(17)));
                        sub_00245AE0(ctx, ram);
                        // When bit 0 is clear, a nonzero result from sub_00245AE0 releases the
                        // record.
                        release = (ulong)ctx->GetU64(2) != (ulong)(ulong)ctx->GetU64(0);
                        if (release)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12)));
                        }
                    }
                    if (release)
                    {
                        ctx->SetU64(31, 1994140);
                        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(17)));
                        // sub_00245908 runs first, then sub_002458D0 runs on the same record with
                        // register 5 zero, and only after both does the counter at offset 16 drop
                        // by one.
                        sub_00245908(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12)));
                        ctx->SetU64(5, (ulong)((ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 1994156);
                        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(17)));
                        sub_002458D0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 16)));
                        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -1));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 16), ctx->GetU32(2));
                    }
                }
                // The count is reread on every pass, so a change made by the called functions
                // affects the signed comparison against the incremented index.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28)));
                ctx->SetS32(18, (int)((int)ctx->GetS32(18) + 1));
                ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
                check_2 = ((ulong)ctx->GetU64(2) != (ulong)(ulong)ctx->GetU64(0));
                ctx->SetS32(17, (int)((int)ctx->GetS32(17) + 48));
            } while (check_2);
        }
        // Restores the saved registers from the prologue's offsets and pops the frame, then hands
        // the return address in register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
