/*
 * Works on a buffer returned by a first sub_00344028 call, choosing helper routines from fields of
 * the object passed in register 4 and from the value passed in register 5. It then derives a
 * second sub_00344028 call from the buffer and returns that call's result in register 2. Registers
 * 16, 17 and 18 hold the object, the second argument and the buffer across the calls, so they are
 * saved on the stack at entry and restored at exit. The word at offset 416 of the object picks
 * between a single sub_003DFCA0 call and a chain of sub_0047C808 and sub_0047CBB0 checks. Every
 * path then joins a common tail that runs sub_003DFC40 and sub_002753B8 on the buffer and finally
 * passes the buffer to sub_00344060.
 */
using System;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002A7328(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, including
            // the stack adjustment, so nothing is saved or restored on that path.
            if (RuntimeDispatcher.CheckEntry(2781992u, ctx, ram))
                return;
            // Register 29 serves as the stack pointer. The 64 reserved bytes hold the 128-bit
            // registers 16, 17 and 18 at offsets 48, 32 and 16 and the 64-bit register 31 at
            // offset 0, and the epilogue reads them back from the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // Registers 4 and 5 are copied into 16 and 17 because each later call overwrites the
            // argument registers.
            ctx->SetU64(16, ctx->GetU64(4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 31 is loaded before every call, while the copy saved at offset 0 is the
            // value finally handed to RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, 2782028u);
            ctx->SetS32(4, 8192);
            sub_00344028(ctx, ram);
            // The result of the first sub_00344028 call, made with 8192, stays in register 18 for
            // the rest of the method. Its first 16 bits are set from register 0, which is zero on
            // MIPS.
            ctx->SetU64(18, ctx->GetU64(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), (UInt16)ctx->GetU32(0));
            // When the word at offset 416 is zero, the short path runs: one sub_003DFCA0 call with
            // the buffer and a constant second argument, then straight to the tail.
            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416u));
            bool flag = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!flag)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(18));
                ctx->SetU64(31, 2782064u);
                ctx->SetS32(5, ctx->GetS32(5) + -28464);
                sub_003DFCA0(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(17));
                ctx->SetU64(31, 2782084u);
                ctx->SetS32(4, ctx->GetS32(4) + -16768);
                sub_0047C808(ctx, ram);
                // A nonzero sub_0047C808 result leads to the sub_0047CBB0 check with third
                // argument 13. A zero result leads to the arm keyed on the word at offset 296.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(5, ctx->GetU64(17));
                    ctx->SetS32(4, ctx->GetS32(4) + -16168);
                    ctx->SetU64(31, 2782356u);
                    ctx->SetS32(6, 13);
                    sub_0047CBB0(ctx, ram);
                    // Only a zero sub_0047CBB0 result goes further. Otherwise nothing else runs
                    // before the tail.
                    bool flag6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 255);
                    if (!flag6)
                    {
                        // The signed byte at offset 13 of the second argument, minus 48, goes in
                        // register 5 for whichever helper runs, so a byte of 55 gives 7. Register
                        // 4 holds 255 for the comparisons.
                        ctx->SetS32(3, (Int32)((SByte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 13u)));
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284u));
                        bool flag7 = !(ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(5, ctx->GetS32(3) + -48);
                        // If offset 284 holds 255, sub_002A84F8 runs; otherwise, if offset 288
                        // holds 255, sub_002A8628 runs; if neither does, no helper runs. Both
                        // helpers get the object in register 4 and the buffer in register 6.
                        if (!flag7)
                        {
                            ctx->SetU64(4, ctx->GetU64(16));
                            ctx->SetU64(31, 2782392u);
                            ctx->SetU64(6, ctx->GetU64(18));
                            sub_002A84F8(ctx, ram);
                        }
                        else
                        {
                            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288u));
                            bool flag8 = !(ctx->GetU64(2) == ctx->GetU64(4));
                            ctx->SetU64(4, ctx->GetU64(16));
                            if (!flag8)
                            {
                                ctx->SetU64(31, 2782420u);
                                ctx->SetU64(6, ctx->GetU64(18));
                                sub_002A8628(ctx, ram);
                            }
                        }
                    }
                }
                else
                {
                    // The word at offset 296 is compared with 10 and then with 16, and register 2
                    // holds 16 for the second test. Any other value skips the sub_0034A9E8 lookups
                    // and goes straight to sub_00261C50.
                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296u));
                    ctx->SetS32(2, 10);
                    bool flag2 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 16);
                    bool readValue = false;
                    if (!flag2)
                    {
                        bool notSixteen = !(ctx->GetU64(3) == ctx->GetU64(2));
                        // On every path through this arm, register 17 becomes the object plus 332
                        // before sub_00261C50 runs. It is set here, at the offset-288 test for
                        // value 10, or through register 3 when offset 284 holds 255, so the
                        // original second argument is no longer used.
                        ctx->SetS32(17, ctx->GetS32(16) + 332);
                        if (!notSixteen)
                        {
                            // For value 16, offset 284 holding 255, or failing that offset 288
                            // holding 255, triggers one sub_0034A9E8 call with a different
                            // constant second argument for each case. If neither holds 255, no
                            // lookup runs.
                            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284u));
                            ctx->SetS32(3, 255);
                            if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                            {
                                ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288u));
                                bool flag3 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetS32(4, 5308416);
                                if (!flag3)
                                {
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetS32(5, ctx->GetS32(5) + -16264);
                                    ctx->SetU64(31, 2782184u);
                                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                                    sub_0034A9E8(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(0));
                                    readValue = true;
                                }
                            }
                            else
                            {
                                ctx->SetS32(4, 5308416);
                                ctx->SetS32(5, 5046272);
                                ctx->SetS32(5, ctx->GetS32(5) + -16296);
                                ctx->SetU64(31, 2782152u);
                                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                                sub_0034A9E8(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(0));
                                readValue = true;
                            }
                        }
                    }
                    else
                    {
                        // Value 10 makes the same tests on offsets 284 and 288. In the 288 case
                        // this arm calls sub_00261738 itself, without setting readValue.
                        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284u));
                        ctx->SetS32(3, 255);
                        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                        {
                            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288u));
                            bool flag4 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(17, ctx->GetS32(16) + 332);
                            if (!flag4)
                            {
                                ctx->SetS32(4, 5308416);
                                ctx->SetS32(5, 5046272);
                                ctx->SetS32(5, ctx->GetS32(5) + -16200);
                                ctx->SetU64(31, 2782292u);
                                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                                sub_0034A9E8(ctx, ram);
                                bool flag5 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(0));
                                // A nonzero result from sub_0034A9E8 is used as an address, and
                                // the word stored there becomes the second argument. A zero result
                                // leaves register 5 at zero.
                                if (!flag5)
                                {
                                    ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                }
                                ctx->SetU64(31, 2782312u);
                                ctx->SetU64(4, ctx->GetU64(17));
                                sub_00261738(ctx, ram);
                            }
                        }
                        else
                        {
                            ctx->SetS32(4, 5308416);
                            ctx->SetS32(5, 5046272);
                            ctx->SetS32(5, ctx->GetS32(5) + -16232);
                            ctx->SetU64(31, 2782228u);
                            ctx->SetS32(4, ctx->GetS32(4) + 19760);
                            sub_0034A9E8(ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + 332);
                            ctx->SetU64(5, ctx->GetU64(0));
                            ctx->SetU64(17, ctx->GetU64(3));
                            readValue = true;
                        }
                    }
                    // readValue records that sub_0034A9E8 ran in an arm that leaves the
                    // sub_00261738 call to this point. That call gets object plus 332 in register
                    // 4 and, in register 5, the word at the returned address when that address is
                    // nonzero, or else zero.
                    if (readValue)
                    {
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        ctx->SetU64(31, 2782256u);
                        ctx->SetU64(4, ctx->GetU64(17));
                        sub_00261738(ctx, ram);
                    }
                    // sub_00261C50 runs on object plus 332, and its result is passed with the
                    // buffer to sub_003DFCA0.
                    ctx->SetU64(31, 2782320u);
                    ctx->SetU64(4, ctx->GetU64(17));
                    sub_00261C50(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2));
                    ctx->SetU64(31, 2782332u);
                    ctx->SetU64(4, ctx->GetU64(18));
                    sub_003DFCA0(ctx, ram);
                }
            }
            // This tail is shared by all paths: sub_003DFC40 runs on the buffer, then
            // sub_002753B8, then sub_003DFC40 twice more.
            ctx->SetU64(31, 2782428u);
            ctx->SetU64(4, ctx->GetU64(18));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 2782436u);
            ctx->SetU64(4, ctx->GetU64(18));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 2782444u);
            ctx->SetU64(4, ctx->GetU64(18));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 2782452u);
            ctx->SetU64(4, ctx->GetU64(18));
            sub_003DFC40(ctx, ram);
            // The last sub_003DFC40 result plus one, doubled, is the argument to the second
            // sub_00344028 call, so a result of 5 gives 12. That call's result is kept in register
            // 16, because the object is no longer needed.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 2782464u);
            ctx->SetS32(4, (Int32)(ctx->GetU32(2) << 1));
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(18));
            ctx->SetU64(31, 2782480u);
            ctx->SetU64(4, ctx->GetU64(16));
            // sub_003DFCA0 takes the new result as its first argument and the first buffer as its
            // second. sub_00344060 then gets the first buffer, which is not used again.
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 2782488u);
            ctx->SetU64(4, ctx->GetU64(18));
            sub_00344060(ctx, ram);
            // Register 2 returns the second sub_00344028 result. Reading the saved registers back
            // from the prologue offsets and adding 64 leaves register 29 as it was at entry.
            ctx->SetU64(2, ctx->GetU64(16));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
