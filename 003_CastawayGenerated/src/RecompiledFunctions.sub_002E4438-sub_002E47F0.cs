/*
 * Six routines run on a shared CpuContext register file and a flat byte RAM image. They follow the
 * MIPS convention: arguments in registers 4 and 5, results in register 2, the stack pointer in
 * register 29 and the return address in register 31. The first four share one predicate that
 * differs only in a constant: they pass their argument to sub_0024F688, make up to two indirect
 * calls through a table reached from the argument, look up a record through sub_0024F898, and
 * return 1 in register 2 only when a final signed halfword equals 6, 5, 4 or 8. sub_002E4748 walks
 * an array held at offset 4 of its argument from last to first, calling through each non-null
 * element with argument 3 and clearing it, then passes the block to sub_003C0540 and zeroes the
 * field. sub_002E47F0 calls sub_002CCD48 on twelve consecutive 16-byte entries. Each routine first
 * asks RuntimeDispatcher.CheckEntry whether to run, and ends by restoring its saved registers and
 * handing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using Castaway.Generated;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns a 0/1 flag in register 2 for the object pointer passed in register 4. The flag
        /// is 1 only when every lookup below succeeds and the final signed halfword equals 6.
        /// sub_002E44F8, sub_002E45B8 and sub_002E4678 repeat these steps with only the compared
        /// constant changed, so a change to this path usually belongs in all four.
        /// </summary>
        public static unsafe void sub_002E4438(CpuContext* ctx, byte* ram)
        {
            // When the entry check returns true the method returns at once, before its frame is
            // built, so none of the saves, calls or restores below happen.
            if (RuntimeDispatcher.CheckEntry(0x002E4438u, ctx, ram)) return;
            // Reserves a 64-byte frame. Registers 16, 17 and 18 are stored as full 128-bit values
            // at offsets 48, 32 and 16, and register 31 as 64 bits at offset 0; the epilogue reads
            // them back from exactly these offsets.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            // Register 16 keeps the argument pointer for the whole method because register 4 is
            // overwritten before each indirect call; adding register 0, the MIPS zero register,
            // makes this a plain copy.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // Each call is preceded by loading register 31 with an address inside this method
            // (3032152 is the entry 0x2E4438 = 3032120 plus 32), the same register this method
            // later hands to OnReturn.
            ctx->SetU64(31, (ulong)(uint)(3032152));
            // Register 18 is the result and starts at 0; every branch that stops early copies this
            // 0 into register 2, and only the innermost branch can set it to 1.
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // sub_0024F688 receives the unchanged argument in register 4. Its register 2 result is
            // kept in register 17 for the later sub_0024F898 call, and a zero result skips
            // straight to returning 0.
            sub_0024F688(ctx, ram);
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
                // First indirect call. The word at offset 4 of the object points to a table: the
                // signed halfword at table+32 is added to the object pointer to form the register
                // 4 argument, and the word at table+36 is the call target.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                // The target is latched into a local before the argument is adjusted, because the
                // callee's result comes back in register 2.
                uint tmp0_002E0DE6 = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, (ulong)(uint)(3032184));
                ctx->SetS32(4, ctx->GetS32(16) + (int)(ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp0_002E0DE6, ctx, ram);
                // Only a result of exactly 2 continues; any other value, including 0, ends with
                // the default 0.
                ctx->SetS32(3, (int)(2));
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    // Second indirect call through the same table. This time the halfword at
                    // offset 120 adjusts the object pointer and the word at offset 124 is the
                    // target. The register 2 result is treated as a record pointer, and 0 ends
                    // with the default.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 120)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 124))));
                    uint tmp1_002E0E78 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)(uint)(3032216));
                    ctx->SetS32(4, ctx->GetS32(16) + (int)(ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp1_002E0E78, ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // The halfword at record+14 is read zero-extended, so only 0 stops here.
                        // Register 4 is loaded with the pointer kept from sub_0024F688 as the
                        // first argument of the next call.
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 14))));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // Shifting left and then arithmetically right by 16 sign-extends the
                            // halfword into register 5. For example, a stored 0xFFFF passes the
                            // nonzero test above as 65535 but reaches sub_0024F898 as -1.
                            ctx->SetS32(5, (int)(ctx->GetU32(2) << (int)(16)));
                            ctx->SetU64(31, (ulong)(uint)(3032248));
                            ctx->SetS32(5, ctx->GetS32(5) >> (int)(16));
                            sub_0024F898(ctx, ram);
                            // sub_0024F898 returns a pointer, and the word at its offset 4 is a
                            // second pointer; if either is 0 the result stays 0.
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    // The signed halfword is XORed with 6, and the unsigned test
                                    // "below 1" holds only for 0, so register 18 becomes 1 exactly
                                    // when the halfword is 6 (6^6=0 gives 1, 7^6=1 gives 0). A
                                    // negative halfword is sign-extended to a large 64-bit value
                                    // first and always gives 0.
                                    ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))))));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 6));
                                    ctx->SetU64(18, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                            }
                            else
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            }
                        }
                        else
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                }
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            }
            // The epilogue reloads registers 16, 17 and 18 and the return address, releases the 64
            // bytes and passes register 31 to OnReturn. Register 2 already holds the 0/1 result
            // and is not touched here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>
        /// Same steps as sub_002E4438: sub_0024F688, the calls through table offsets 32/36 and
        /// 120/124, then sub_0024F898. The only difference is that the final signed halfword is
        /// compared with 5; a match returns 1 in register 2 and every other path returns 0.
        /// </summary>
        public static unsafe void sub_002E44F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E44F8u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // 3032344 is this method's entry 0x2E44F8 (3032312) plus 32, loaded into register 31
            // before the call as in the other routines.
            ctx->SetU64(31, (ulong)(uint)(3032344));
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0024F688(ctx, ram);
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                uint tmp0_002E0F1F = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, (ulong)(uint)(3032376));
                ctx->SetS32(4, ctx->GetS32(16) + (int)(ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp0_002E0F1F, ctx, ram);
                ctx->SetS32(3, (int)(2));
                // Only a first-call result of exactly 2 reaches the second call at table offsets
                // 120/124.
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 120)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 124))));
                    uint tmp1_002E0FBA = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)(uint)(3032408));
                    ctx->SetS32(4, ctx->GetS32(16) + (int)(ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp1_002E0FBA, ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // A zero halfword at record+14 ends with 0; otherwise it is passed to
                        // sub_0024F898 sign-extended in register 5, together with the sub_0024F688
                        // result in register 4.
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 14))));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)(ctx->GetU32(2) << (int)(16)));
                            ctx->SetU64(31, (ulong)(uint)(3032440));
                            ctx->SetS32(5, ctx->GetS32(5) >> (int)(16));
                            sub_0024F898(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))))));
                                    // With constant 5, a halfword of 5 gives 5^5=0 and sets
                                    // register 18 to 1, while for example 4 gives 4^5=1 and leaves
                                    // 0.
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 5));
                                    ctx->SetU64(18, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                            }
                            else
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            }
                        }
                        else
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                }
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            }
            // Restores registers 16, 17 and 18 and the return address from the same frame offsets
            // used at entry, then returns the flag through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>
        /// Same steps as sub_002E4438, but the final signed halfword is compared with 4; register 2
        /// returns 1 for a match and 0 on every other path, including any zero pointer or zero
        /// field along the way.
        /// </summary>
        public static unsafe void sub_002E45B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E45B8u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // 3032536 is the entry 0x2E45B8 (3032504) plus 32, set in register 31 before the call.
            ctx->SetU64(31, (ulong)(uint)(3032536));
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0024F688(ctx, ram);
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                uint tmp0_002E115B = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, (ulong)(uint)(3032568));
                ctx->SetS32(4, ctx->GetS32(16) + (int)(ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp0_002E115B, ctx, ram);
                ctx->SetS32(3, (int)(2));
                // A first indirect result other than 2 skips the rest and returns 0.
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 120)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 124))));
                    uint tmp1_002E11F5 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)(uint)(3032600));
                    ctx->SetS32(4, ctx->GetS32(16) + (int)(ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp1_002E11F5, ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 14))));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)(ctx->GetU32(2) << (int)(16)));
                            ctx->SetU64(31, (ulong)(uint)(3032632));
                            ctx->SetS32(5, ctx->GetS32(5) >> (int)(16));
                            sub_0024F898(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))))));
                                    // With constant 4, a halfword of 4 yields 0 after the XOR and
                                    // therefore 1; a halfword of 6 yields 6^4=2 and therefore 0.
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 4));
                                    ctx->SetU64(18, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                            }
                            else
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            }
                        }
                        else
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                }
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            }
            // The epilogue mirrors the prologue's offsets, so the frame layout must change in both
            // places together.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>
        /// Same steps as sub_002E4438, but the final signed halfword is compared with 8; returns 1
        /// in register 2 for a match, otherwise 0.
        /// </summary>
        public static unsafe void sub_002E4678(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E4678u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // 3032728 is the entry 0x2E4678 (3032696) plus 32, set in register 31 before the call.
            ctx->SetU64(31, (ulong)(uint)(3032728));
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0024F688(ctx, ram);
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                uint tmp0_002E1397 = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, (ulong)(uint)(3032760));
                ctx->SetS32(4, ctx->GetS32(16) + (int)(ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp0_002E1397, ctx, ram);
                ctx->SetS32(3, (int)(2));
                // Only a result of 2 from the first call through table offsets 32/36 continues to
                // the second call.
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 120)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 124))));
                    uint tmp1_002E1433 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)(uint)(3032792));
                    ctx->SetS32(4, ctx->GetS32(16) + (int)(ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp1_002E1433, ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 14))));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)(ctx->GetU32(2) << (int)(16)));
                            ctx->SetU64(31, (ulong)(uint)(3032824));
                            ctx->SetS32(5, ctx->GetS32(5) >> (int)(16));
                            sub_0024F898(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))))));
                                    // With constant 8, a halfword of 8 gives 0 and so 1, while a
                                    // halfword of 0 gives 0^8=8 and so 0.
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 8));
                                    ctx->SetU64(18, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                            }
                            else
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            }
                        }
                        else
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                }
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            }
            // Restores the saved registers and the return address, then reports register 31 to
            // OnReturn with the flag left in register 2.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>
        /// Processes the array whose pointer sits at offset 4 of the object in register 4. The
        /// element count is the word 16 bytes before the array, and each element is 12 bytes.
        /// Elements are visited from last to first: each non-null pointer at element+8 is called
        /// through its table with register 5 = 3, and the slot is then zeroed. The block is then
        /// passed to sub_003C0540, and offset 4 is set to 0 on every path.
        /// </summary>
        public static unsafe void sub_002E4748(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E4748u, ctx, ram)) return;
            // 48-byte frame: register 17 is stored at offset 16 and register 16 at offset 32, the
            // reverse of the other routines, and register 31 at offset 0; the epilogue uses the
            // same pairing.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            // Register 17 keeps the object pointer across all calls, because register 4 is reused
            // for the array pointer and for call arguments; register 2 is set to the element size
            // 12 for the multiply.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
            ctx->SetS32(2, (int)(12));
            // A null array pointer skips the loop and the sub_003C0540 call; only the store of 0
            // to offset 4 still happens.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // The count comes from the word 16 bytes before the array. The multiply fills LO
                // with the low 32 bits and HI with the high 32 bits of the product, each
                // sign-extended; only the low half is used, so a product beyond 32 bits wraps.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) - 16))));
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)(product);
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(5, (int)(product));
                // Register 16 becomes the end pointer, start plus count*12; for a count of 2 at
                // address A it is A+24. A count of 0 makes it equal to the start, so the loop is
                // skipped but the block still goes to sub_003C0540.
                ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(4));
                if (ctx->GetU64(4) != ctx->GetU64(16))
                {
                    // The cursor starts at the last element (A+12 in the example) and moves back
                    // 12 bytes per pass.
                    ctx->SetS32(16, ctx->GetS32(16) + -12);
                    bool again;
                    do
                    {
                        // The word at element+8 is an object pointer. When it is nonzero, its word
                        // at offset 4 leads to a table whose signed halfword at +8 adjusts the
                        // pointer into register 4 and whose word at +12 is the target, called with
                        // register 5 set to 3.
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                        if (ctx->GetU64(6) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4))));
                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
                            uint tmp2_002E19E5 = (uint)(ctx->GetU32(3));
                            ctx->SetS32(5, (int)(3));
                            ctx->SetU64(31, (ulong)(uint)(3032992));
                            ctx->SetS32(4, ctx->GetS32(6) + (int)(ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(tmp2_002E19E5, ctx, ram);
                        }
                        else
                        {
                            ctx->SetS32(5, (int)(3));
                        }
                        // The slot at element+8 is zeroed whether or not a call was made.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(0));
                        // The array start is reread from the object on every pass and compared
                        // with the cursor before the cursor moves back, so the loop ends right
                        // after the element at the start. With count 2 the cursor goes to A+12 (A
                        // differs, continue) and then to A (equal, stop).
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                        again = ctx->GetU64(2) != ctx->GetU64(16);
                        ctx->SetS32(16, ctx->GetS32(16) + -12);
                    }
                    while (again);
                    // Register 4 is reloaded from the object because the indirect calls overwrote
                    // it.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                }
                ctx->SetU64(31, (ulong)(uint)(3033020));
                // Subtracting 16 moves back from the array to the count word, so sub_003C0540
                // receives the address where the whole block begins.
                ctx->SetS32(4, ctx->GetS32(4) + -16);
                sub_003C0540(ctx, ram);
            }
            // Offset 4 of the object is cleared on every path, including when it was already null.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), (uint)(0));
            // Restores registers 16 and 17 and the return address from their matching offsets,
            // releases the 48 bytes and returns through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>
        /// Calls sub_002CCD48 once for each of twelve 16-byte entries that start 4 bytes into the
        /// object passed in register 4. Registers 16 and 17 hold the cursor and the counter across
        /// the calls, and the caller's values are saved first and restored at the end.
        /// </summary>
        public static unsafe void sub_002E47F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002E47F0u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            // The cursor starts at the first entry, argument+4.
            ctx->SetS32(16, (int)(ctx->GetS32(4) + 4));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // The counter starts at 11, is decremented before each call and is tested for being
            // non-negative after it. It passes with values 10 down to 0 and stops at -1, so there
            // are exactly 12 calls, at offsets 4, 20, … up to 180.
            ctx->SetS32(17, (int)(11));
            do
            {
                // Each call receives the current entry address in register 4.
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(uint)(3033108));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                sub_002CCD48(ctx, ram);
                // Moves the cursor to the next 16-byte entry once the call has returned.
                ctx->SetS32(16, ctx->GetS32(16) + 16);
            }
            while (ctx->GetS64(17) >= 0);
            // Restores the saved registers 16 and 17 and the return address, releases the 48-byte
            // frame and returns through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }
    }
}
