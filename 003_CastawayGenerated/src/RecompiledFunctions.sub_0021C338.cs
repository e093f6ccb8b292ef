/*
 * Releases the resources held by a structure whose address arrives in register 5, with register 4
 * as a second pointer that is read only at its offset 80. Pointer fields are checked one after
 * another, and a non-null field is passed to a release routine and then overwritten with zero.
 * Most releases go through a function picked from a table that the referenced object points to. A
 * signed 16-bit adjustment from the same table is added to the object address to form the first
 * argument. Guest registers 16 to 20 and 31 are saved on a 96-byte stack frame and restored before
 * returning through the dispatcher.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Function at 0x0021c338
        /// </summary>
        public static void sub_0021C338(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher's entry check returns true, the whole body is skipped, including
            // the frame setup, so nothing is saved or restored in that case.
            if (RuntimeDispatcher.CheckEntry(0x0021c338, ctx, ram)) return;
            // Reserves 96 bytes of guest stack, which the saves below use: the 128-bit registers
            // go at offsets 16, 32, 48, 64 and 80, ending at byte 95, and the 64-bit return
            // address goes at offset 0.
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -96));
            // Register 2 is set to 1 only for the comparison with the word at offset 204 below.
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            // Register 17 keeps the structure pointer from register 5 for the whole function;
            // adding register 0 acts as a copy because it reads as zero.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204));
            bool halt0 = ctx->GetU64(3) != ctx->GetU64(2);
            // Register 19 keeps the incoming register 4, which is used later only to read the word
            // at its offset 80.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // When the word at offset 204 equals 1, sub_0034AFB8 is called with register 4 loaded
            // from a fixed address formed from the constant in register 2.
            if (!(halt0))
            {
                ctx->SetS32(2, unchecked((int)5308416));
                // Register 31 is set to the guest return address before each call, as a call
                // instruction would set it.
                ctx->SetU64(31, 0x0021c374);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa6a8));
                sub_0034AFB8(ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
            bool halt1 = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 20 holds the address of offset 28 of the structure; both paths give it the
            // same value, so the later sub_0025C770 call sees it either way.
            ctx->SetS32(20, (int)((int)(ctx->GetS32(17)) + 28));
            if (!(halt1))
            {
                // The field's first word points to a table. The signed halfword at table offset 24
                // is added to the field pointer to form register 4, and the word at table offset
                // 28 is the function called. Register 5 still holds the field pointer here, unlike
                // most other releases, which pass 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetU64(31, 0x0021c394);
                ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
                {
                    var j0tmp = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0021c394);
                    RuntimeDispatcher.CallIndirect(j0tmp, ctx, ram);
                }
                // Zeroing the field after the call means the null checks in a later pass over this
                // structure will skip it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetU32(0));
                ctx->SetS32(20, (int)((int)(ctx->GetS32(17)) + 28));
            }
            // Walks the eight pointer slots at offsets 64 through 92. Register 18 starts at 7 and
            // the loop repeats while the decremented count is non-negative, so the passes end with
            // counts 6, 5, down to 0 and then -1: eight passes, with register 16 advancing by 4
            // each time.
            ctx->SetS32(16, (int)((int)(ctx->GetS32(17)) + 64));
            ctx->SetS32(18, 7);
            bool halt3;
            do
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                bool halt2 = ctx->GetU64(6) == ctx->GetU64(0);
                // Register 5 is set to 3 whether or not the slot is empty; it is the second
                // argument of the release call taken from table offsets 8 and 12.
                ctx->SetS32(5, 3);
                if (!(halt2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    ctx->SetU64(31, 0x0021c3c8);
                    ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
                    {
                        var j1tmp = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0021c3c8);
                        RuntimeDispatcher.CallIndirect(j1tmp, ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                }
                ctx->SetS32(18, (int)((int)(ctx->GetS32(18)) + -1));
                halt3 = ctx->GetS64(18) >= 0;
                ctx->SetS32(16, (int)((int)(ctx->GetS32(16)) + 4));
            } while (halt3);
            // The field at offset 0 is dispatched only when the word at offset 80 of the register
            // 4 argument is non-zero and sub_002623D0 returns non-zero. Otherwise the field is
            // only cleared. Every path leaves register 6 holding the field at offset 12 for the
            // next step.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(31, 0x0021c3f8);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_002623D0 receives the word from offset 80 in register 4 and the field
                    // pointer in register 5; a zero result in register 2 means the field is
                    // cleared without any call.
                    sub_002623D0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    }
                    else
                    {
                        // For this object the table pointer sits at its offset 12, not 0. The
                        // function from table offsets 96 and 100 is called first. Only when it
                        // returns non-zero is the function from offsets 64 and 68 called as well.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                        ctx->SetU64(31, 0x0021c414);
                        ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4))));
                        {
                            var j2tmp = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0021c414);
                            RuntimeDispatcher.CallIndirect(j2tmp, ctx, ram);
                        }
                        // Both branches reload register 2 with the table pointer, because the
                        // indirect call leaves its result in register 2.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
                            ctx->SetU64(31, 0x0021c430);
                            ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4))));
                            {
                                var j3tmp = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0021c430);
                                RuntimeDispatcher.CallIndirect(j3tmp, ctx, ram);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        }
                        // Last, the entry at table offsets 8 and 12 is called with 3 in register
                        // 5, the same release call used for the slots above, and the field at
                        // offset 0 is zeroed.
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        ctx->SetU64(31, 0x0021c448);
                        ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4))));
                        {
                            var j4tmp = ctx->GetU32(3);
                            ctx->SetU64(31, 0x0021c448);
                            RuntimeDispatcher.CallIndirect(j4tmp, ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                    }
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            }
            // The field at offset 12 uses the entry at table offsets 32 and 36 instead of 8 and
            // 12, still with 3 as the second argument.
            bool halt4 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!(halt4))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                ctx->SetU64(31, 0x0021c46c);
                ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
                {
                    var j5tmp = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0021c46c);
                    RuntimeDispatcher.CallIndirect(j5tmp, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
            }
            // The field at offset 16 follows the common pattern: the entry at table offsets 8 and
            // 12 is called with 3 as the second argument, and the field is then zeroed.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
            bool halt5 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!(halt5))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetU64(31, 0x0021c490);
                ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
                {
                    var j6tmp = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0021c490);
                    RuntimeDispatcher.CallIndirect(j6tmp, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
            }
            // For the field at offset 188, the table pointer is read from offset 816 of the
            // referenced object rather than from its first word.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
            bool halt6 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!(halt6))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetU64(31, 0x0021c4b4);
                ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
                {
                    var j7tmp = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0021c4b4);
                    RuntimeDispatcher.CallIndirect(j7tmp, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetU32(0));
            }
            // The words at offsets 192, 20 and 24 are only zeroed, with no release call; the
            // non-zero check just skips a store that would change nothing.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
            bool halt7 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!(halt7))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetU32(0));
            }
            // Register 20 plus 28 is offset 56 of the structure. When that word is non-zero,
            // sub_0025C770 is called with the address of offset 28 as its argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            }
            else
            {
                ctx->SetU64(31, 0x0021c4d8);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0025C770(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            }
            bool halt8 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!(halt8))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            bool halt9 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!(halt9))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(0));
            }
            // The field at offset 176 is released the same way as the one at offset 16.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
            bool halt10 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!(halt10))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetU64(31, 0x0021c510);
                ctx->SetS32(4, (int)((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))));
                {
                    var j8tmp = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0021c510);
                    RuntimeDispatcher.CallIndirect(j8tmp, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(0));
            }
            // The field at offset 148 uses the entry at table offsets 24 and 28, like offset 60,
            // with the field pointer left in register 5. Both paths then load the field at offset
            // 180 into register 4.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                ctx->SetU64(31, 0x0021c534);
                ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
                {
                    var j9tmp = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0021c534);
                    RuntimeDispatcher.CallIndirect(j9tmp, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180));
            }
            // The fields at offsets 180 and 184 are each passed to sub_00261698 with 3 as the
            // second argument, and each is then zeroed.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
            }
            else
            {
                ctx->SetU64(31, 0x0021c54c);
                ctx->SetS32(5, 3);
                sub_00261698(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
            }
            bool halt11 = ctx->GetU64(4) == ctx->GetU64(0);
            if (!(halt11))
            {
                ctx->SetU64(31, 0x0021c564);
                ctx->SetS32(5, 3);
                sub_00261698(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(0));
            }
            // The structure is passed to sub_001DA1E0 and then, if its pointer is non-null, to
            // sub_0019E508 with 3 as the second argument. Register 17 is tested after the first
            // call, so the test relies on that call leaving register 17 intact, as this function
            // does for its caller by saving it.
            ctx->SetU64(31, 0x0021c570);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DA1E0(ctx, ram);
            bool halt12 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!(halt12))
            {
                ctx->SetU64(31, 0x0021c580);
                ctx->SetS32(5, 3);
                sub_0019E508(ctx, ram);
            }
            // Restores the saved registers from the offsets used at entry, releases the 96-byte
            // frame and hands the restored return address to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
