/*
 * Each function works on guest CPU registers held in CpuContext and on guest memory reached
 * through Ps2Memory, using register 29 as the stack pointer, register 31 as the return address and
 * register 2 for results. Every function first lets RuntimeDispatcher.CheckEntry claim the entry,
 * and on normal completion hands register 31 to RuntimeDispatcher.OnReturn. The larger functions
 * open a stack frame, save the registers they reuse, and set register 31 to the resume address
 * before each call. They call named functions directly, or call a target read from a table that
 * the object's word at offset 32 or 816 points to; a signed halfword from the same table is added
 * to the object pointer to form the first argument. The short functions return an argument's low
 * byte, and two compute a remainder against the result of an indirect call.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns in register 2 the unsigned remainder of the low byte of register 5 divided by
        /// the value returned from an indirect call on the object in register 4.
        /// </summary>
        public static unsafe void sub_00148918(CpuContext* ctx, byte* ram)
        {
            // A true result means the dispatcher has handled this address, so the whole body is
            // skipped, including the OnReturn notification.
            if (RuntimeDispatcher.CheckEntry(0x148918u, ctx, ram)) return;
            // Opens a 32-byte frame: register 16 goes to +16 and the return address to +0, and
            // both are read back before the frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            // Only the low byte of the second argument is kept, in a saved register so it survives
            // the call; for example 0x1234 becomes 0x34.
            ctx->SetU64(16, ctx->GetU64(5) & 255UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // The object's word at +32 points to a table whose halfword at +224 is added to the
            // object pointer to form the first argument, and whose word at +228 is the call
            // target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 32));
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 224));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 228));
            uint target_6 = ctx->GetU32(2);
            // Register 31 is set to the guest address that follows the call, which the callee
            // passes to OnReturn when it finishes.
            ctx->SetU64(31, 0x148940UL);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            RuntimeDispatcher.CallIndirect(target_6, ctx, ram);
            uint numerator_7 = ctx->GetU32(16);
            uint denominator_7 = ctx->GetU32(2);
            // Unsigned division: a zero divisor sets LO to all ones and HI to the numerator, so
            // the returned remainder is then the byte itself; 52 divided by 5 gives LO 10 and HI
            // 2.
            if (denominator_7 == 0u) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)numerator_7; }
            else { ctx->LO = (ulong)(int)(numerator_7 / denominator_7); ctx->HI = (ulong)(int)(numerator_7 % denominator_7); }
            // Break 7 is raised through the dispatcher when the divisor returned by the call is
            // zero.
            if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            // Only HI, the remainder, is used, and it becomes the return value: 52 % 5 returns 2.
            ctx->SetU64(3, ctx->HI);
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_00138D58 with the same first argument, then stores into that object at +36 the
        /// word found at +16 of the object its own +16 word points to, and stores zero at +40.
        /// </summary>
        public static unsafe void sub_00148968(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148968u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x14897CUL);
            // The argument is copied into register 16 so it is still available after the call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00138D58(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 16));
            // Both stores run after the call returns, so they are the last writes to these offsets
            // in this function.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 36, ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Picks one of two calls depending on whether the argument's first word is zero. If that
        /// call returns nonzero, it resolves an object through the first word, compares one of that
        /// object's bytes with the result of another indirect call, and may copy the argument's
        /// byte at +28 into it.
        /// </summary>
        public static unsafe void sub_001489A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1489A0u, ctx, ram)) return;
            // Opens a 64-byte frame holding the return address at +0 and registers 18, 17 and 16
            // at +16, +32 and +48.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
            // The zero test uses the loaded word before 136 is added, so a pointer of 0x00500000
            // sends 0x00500088 to sub_001249A0. A zero word instead sends argument+30 to
            // sub_0014A050.
            bool cond_8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 136);
            if (!cond_8)
            {
                ctx->SetU64(31, 0x1489CCUL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249A0(ctx, ram);
            }
            else
            {
                ctx->SetS32(4, (int)ctx->GetU32(18) + 30);
                ctx->SetU64(31, 0x1489E0UL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0014A050(ctx, ram);
            }
            // Both branches meet here: a zero register 2 from either callee goes straight to the
            // epilogue.
            bool cond_19 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is reloaded wherever a path may head for the epilogue, because the
            // epilogue itself reloads only registers 17, 18 and 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
            if (!cond_19)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                bool cond_23 = ctx->GetU64(6) == ctx->GetU64(0);
                // The value 27 is the second argument of the indirect call; it is set before the
                // null test and goes unused if the word is zero.
                ctx->SetS32(5, 27);
                if (!cond_23)
                {
                    // The table is reached through the object's word at +816; its halfword at +312
                    // adjusts the object pointer and its word at +316 is the target. sub_00148B08
                    // uses the same slots with 39 as the second argument.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 816));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 312));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 316));
                    uint target_25 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x148A08UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target_25, ctx, ram);
                    // The result is kept in register 17 to survive the next call, which receives 1
                    // as its second argument.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    bool cond_32 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(5, 1);
                    if (!cond_32)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 32));
                        // The byte at +24 is captured in register 16 before the call so that it
                        // can be compared with the call's result.
                        ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(17) + 24));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 384));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 388));
                        uint target_36 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x148A2CUL);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_36, ctx, ram);
                        // Only equal values continue; a mismatch leaves the found object
                        // unchanged.
                        bool cond_39 = ctx->GetU64(16) != ctx->GetU64(2);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
                        if (!cond_39)
                        {
                            // The copy happens only when the byte at +27 is zero. For example,
                            // with +24 equal to 3, a call returning 3 and +27 equal to 0, the
                            // argument's byte at +28 is written to +28 of the found object.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(17) + 27));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(18) + 28));
                                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(17) + 28, (byte)ctx->GetU32(2));
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
                            }
                        }
                    }
                    else
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
                    }
                }
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns in register 2 a value chosen by the second argument after an indirect query on
        /// the first argument. A zero query result gives 255. Otherwise a negative argument gives
        /// 0, 0 and 1 give 255, 2 gives a byte read through two pointers, 3 gives 255 and anything
        /// above 3 gives 0.
        /// </summary>
        public static unsafe void sub_00148A60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148A60u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // Registers 6 (set to 1) and 5 (set to 0) are the extra arguments of the indirect
            // call.
            ctx->SetS32(6, 1);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 32));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 40));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 44));
            uint target_18 = ctx->GetU32(2);
            ctx->SetU64(31, 0x148A94UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_18, ctx, ram);
            // A zero result gives 255 whatever the second argument is.
            bool cond_20 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!cond_20)
            {
                // Register 2 holds 2 at this point, so this tests whether the second argument
                // equals 2.
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    // Follows the first argument's word at +16, then that object's word at +20,
                    // and returns the unsigned byte at +2 of the result.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3) + 2));
                }
                else
                {
                    // The comparison is signed over the full 64-bit register, so negative values
                    // also take the below-3 path.
                    ctx->SetU64(2, ctx->GetS64(16) < 3L ? 1UL : 0UL);
                    bool cond_25 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 3);
                    if (!cond_25)
                    {
                        // Below 3, and not 2: a negative value yields 0, while 0 and 1 keep 255.
                        bool cond_28 = ctx->GetS64(16) < 0L;
                        ctx->SetS32(2, 255);
                        if (cond_28)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        // At 3 and above, exactly 3 yields 255 and larger values yield 0.
                        bool cond_31 = ctx->GetU64(16) != ctx->GetU64(2);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!cond_31)
                        {
                            ctx->SetS32(2, 255);
                        }
                    }
                }
            }
            else
            {
                ctx->SetS32(2, 255);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the low byte of register 6 in register 2, for example 0x1FF becomes 0xFF; it
        /// uses no frame and reads no memory.
        /// </summary>
        public static unsafe void sub_00148AF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148AF8u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(6) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the low byte of register 5 in register 2, for example 0x180 becomes 0x80.
        /// </summary>
        public static unsafe void sub_00148B00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148B00u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(5) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// If the argument's first word is nonzero, makes an indirect call on that object with 39
        /// as the second argument and passes the result to sub_00138D58's neighbour sub_0013C8D8;
        /// if the word is zero, it returns without calling anything.
        /// </summary>
        public static unsafe void sub_00148B08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148B08u, ctx, ram)) return;
            // A 16-byte frame is needed only to keep the return address across the nested calls.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
            bool cond_8 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 39);
            if (!cond_8)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 816));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 312));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 316));
                uint target_15 = ctx->GetU32(2);
                ctx->SetU64(31, 0x148B30UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target_15, ctx, ram);
                ctx->SetU64(31, 0x148B38UL);
                // The indirect call's result becomes the first argument of sub_0013C8D8 directly,
                // with no null check.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0013C8D8(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Passes the frame's lowest 16 bytes to sub_00139268, makes an indirect call on the second
        /// argument, and then copies the word left at the bottom of the frame into the first word
        /// of the first argument, which it also returns.
        /// </summary>
        public static unsafe void sub_00148B48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148B48u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // The return address is stored at +16, because +0 onward serves as the scratch area
            // whose address is passed in register 4.
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(31, 0x148B68UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00139268(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 464));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 468));
            uint target_17 = ctx->GetU32(3);
            ctx->SetU64(31, 0x148B7CUL);
            // The table comes from the second argument's word at +32: the halfword at +464 adjusts
            // the pointer and the word at +468 is the target. Register 5 is passed on unchanged.
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_17, ctx, ram);
            // This function never writes this slot itself, so the stored word is whatever the
            // calls left at that address.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(4));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same sequence as sub_00148B48, with sub_00139508 filling the scratch area in place of
        /// sub_00139268.
        /// </summary>
        public static unsafe void sub_00148BA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148BA0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(31, 0x148BC0UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00139508(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 464));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 468));
            uint target_17 = ctx->GetU32(3);
            ctx->SetU64(31, 0x148BD4UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_17, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(4));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the low byte of register 6 in register 2.
        /// </summary>
        public static unsafe void sub_00148BF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148BF8u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(6) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the low byte of register 5 in register 2.
        /// </summary>
        public static unsafe void sub_00148C00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C00u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(5) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00148C08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C08u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(6) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00148C10(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C10u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(5) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00148C18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C18u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(6) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00148C20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C20u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(5) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00148C28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C28u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(6) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00148C30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C30u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(5) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Forwards to sub_0013C8D8 with all argument registers untouched; the frame exists only to
        /// save register 31, which the call overwrites.
        /// </summary>
        public static unsafe void sub_00148C38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C38u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x148C48UL);
            sub_0013C8D8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Adds register 6 to the byte at +36 of the first argument and keeps the low byte, so the
        /// sum wraps: 250 + 10 = 260 returns 4.
        /// </summary>
        public static unsafe void sub_00148C58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C58u, ctx, ram)) return;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + 36));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
            ctx->SetU64(2, ctx->GetU64(2) & 255UL);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the low byte of the signed remainder of (second argument's low byte minus the
        /// byte at +36 of the first argument), divided by the result of an indirect call that uses
        /// the same table slots (+224 and +228) as sub_00148918.
        /// </summary>
        public static unsafe void sub_00148C68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x148C68u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) & 255UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 224));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 228));
            uint target_14 = ctx->GetU32(2);
            ctx->SetU64(31, 0x148C98UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_14, ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(16) + 36));
            // The call's result is checked for zero before dividing; if Break returns, the
            // division below still gives defined LO and HI values for a zero divisor.
            if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
            // The subtraction can go negative, for example 4 - 250 = -246.
            ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            int numerator_26 = ctx->GetS32(17);
            int denominator_26 = ctx->GetS32(2);
            // Signed division follows the zero-divisor rules of the emulated hardware, and
            // int.MinValue / -1 is handled separately because C# throws OverflowException for it.
            if (denominator_26 == 0 && numerator_26 >= 0) { ctx->LO = unchecked((ulong)(long)-1); ctx->HI = unchecked((ulong)(long)numerator_26); }
            else if (denominator_26 == 0) { ctx->LO = 1; ctx->HI = unchecked((ulong)(long)numerator_26); }
            else if (numerator_26 == int.MinValue && denominator_26 == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(long)(numerator_26 / denominator_26); ctx->HI = (ulong)(long)(numerator_26 % denominator_26); }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
            // The remainder takes the sign of the numerator: -246 % 10 = -6, which masks to 250.
            ctx->SetU64(2, ctx->HI);
            ctx->SetU64(2, ctx->GetU64(2) & 255UL);
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
