/*
 * Guest routine at 0x00230ED0, run on the emulated register file and guest RAM. It saves registers
 * 16–21 and the return address in a 112-byte stack frame. It then looks up an object through
 * sub_00255750, using the word at offset 180 of the first argument. It returns 0 in register 2 if
 * that lookup is zero or if the first of two table-dispatched calls on the object returns zero.
 * Otherwise it makes the second call and, when the word at offset 20 of the first argument is
 * nonzero, runs a fixed sequence of indirect calls on the object found at offset 16, then walks a
 * chain of links produced by sub_002537D0 and sub_002457B0, doing a similar sequence for each;
 * every path past the second call returns 1.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00230ED0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the function returns before touching the stack or
            // any register, so nothing is restored and OnReturn is not called on this path.
            if (RuntimeDispatcher.CheckEntry(0x00230ED0, ctx, ram))
            {
                return;
            }

            // Reserves 112 bytes of guest stack through register 29. The save slots sit at offsets
            // 0, 16, 32, 48, 64, 80 and 96, and the epilogue reads them back from the same
            // offsets, so any change here must be matched there.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            // Full 128-bit register values are saved, so the upper halves survive the calls below.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            // Adding register 0 is a plain copy. Register 16 keeps the first argument for the
            // whole function, and register 21 (below) keeps the third argument.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The second argument is replaced by the sign-extended halfword at its offset 4.
            // Together with the word at offset 180 of the first argument in register 4, these are
            // the two inputs of sub_00255750.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetU64(31, 2297604);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
            sub_00255750(ctx, ram);
            // Register 18 holds the looked-up object. If it is zero, control falls to the end with
            // register 2 cleared, so the function returns 0.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool branch_0;
            branch_0 = ctx->GetU64(18) == ctx->GetU64(0);
            // Register 17 = first argument + 196, passed as the second argument to both table
            // calls below.
            ctx->SetS32(17, ctx->GetS32(16) + 196);
            if (!branch_0)
            {
                // The word at object+80 is a table. The signed halfword at table+304 is added to
                // the object address to form register 4, and the word at table+308 is the call
                // target. The other arguments are first argument+196, the word at first
                // argument+224, the first argument and zero. Example: halfword -8 with the object
                // at 0x1000 gives register 4 = 0xFF8.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                uint jump_target_0 = ctx->GetU32(2);
                ctx->SetU64(31, 2297652);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jump_target_0, ctx, ram);
                bool branch_1;
                // A zero result from the first table call sends control to the end with register 2
                // = 0.
                branch_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (!branch_1)
                {
                    // The second call uses entries 312/316 of the same table with the same
                    // arguments; its result is not tested.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224));
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
                    uint jump_target_1 = ctx->GetU32(3);
                    ctx->SetU64(31, 2297692);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jump_target_1, ctx, ram);
                    // Register 2 is set to 1 after the test, so this exit and every later one
                    // return 1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                    bool branch_2;
                    branch_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (branch_2)
                    {
                        goto l_2;
                    }
                    // Register 20 is the object stored at offset 16 of the looked-up object; if it
                    // is zero the function returns 1.
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                    bool branch_3;
                    branch_3 = ctx->GetU64(20) == ctx->GetU64(0);
                    // Register 16 is restored here because the l_3 exit skips the restore at l_2.
                    // On the continuing path, register 16 is overwritten next and restored again
                    // at the end.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                    if (branch_3)
                    {
                        goto l_3;
                    }
                    // The word at register 20 is its table. The target at table+36 is called with
                    // register 4 = object + halfword at table+32 and yields a value in register 2.
                    // Then table+28 is called with register 4 = object + halfword at table+24, and
                    // register 5 = that value with bits 0xC0 set.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(17, ctx->GetS32(3) + 24);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                    ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(16));
                    uint jump_target_2 = ctx->GetU32(2);
                    ctx->SetU64(31, 2297748);
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jump_target_2, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetU64(5, ctx->GetU64(2) | 192);
                    uint jump_target_3 = ctx->GetU32(3);
                    ctx->SetU64(31, 2297764);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(jump_target_3, ctx, ram);
                    // The zero-extended byte at the third argument selects extra work. A value of
                    // 1 repeats the pair of calls with bits 0x100 instead of 0xC0. A value of 0
                    // skips that and jumps to l_0, and values of 2 and up also skip it.
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21)));
                    ctx->SetU64(2, (ctx->GetU64(3) < (ulong)2) ? 1UL : 0UL);
                    branch_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 1);
                    if (!branch_2)
                    {
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // This loads the same table word as the fall-through path, so both
                            // paths reach l_0 with register 2 holding the table pointer.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            goto l_0;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                        ctx->SetS32(17, ctx->GetS32(3) + 24);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(16));
                        uint jump_target_4 = ctx->GetU32(2);
                        ctx->SetU64(31, 2297820);
                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(jump_target_4, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        uint jump_target_5 = ctx->GetU32(3);
                        ctx->SetU64(31, 2297836);
                        ctx->SetU64(5, ctx->GetU64(2) | 256);
                        RuntimeDispatcher.CallIndirect(jump_target_5, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    l_0:;
                    // Final call for this object: the target at table+20, with register 4 = object
                    // + halfword at table+16.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    uint jump_target_6 = ctx->GetU32(3);
                    ctx->SetU64(31, 2297856);
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jump_target_6, ctx, ram);
                    // sub_002537D0 is called with the looked-up object and zero. If its result is
                    // nonzero, the halfword at offset 4 of that result is passed with the object
                    // to sub_002457B0, whose result in register 19 is the first link of the chain.
                    // A zero at either step returns 1.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 2297868);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002537D0(ctx, ram);
                    bool branch_4;
                    branch_4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branch_4)
                    {
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                        ctx->SetU64(31, 2297888);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_002457B0(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    branch_4 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (branch_4)
                    {
                        goto l_2;
                    }
                    // Register 18 is the object at offset 16 of the current link. If it is zero,
                    // the calls are skipped and the loop only advances.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                    while (true)
                    {
                        if (ctx->GetU64(18) == ctx->GetU64(0))
                        {
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        }
                        else
                        {
                            // Same sequence as for register 20, but the first call still uses
                            // register 20's table and address. The table+28 call and the final
                            // table+16/+20 call use register 18's own table.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                            ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                            ctx->SetS32(16, ctx->GetS32(16) + 24);
                            ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
                            uint jump_target_7 = ctx->GetU32(2);
                            ctx->SetU64(31, 2297948);
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(jump_target_7, ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(5, ctx->GetU64(2) | 192);
                            uint jump_target_8 = ctx->GetU32(3);
                            ctx->SetU64(31, 2297964);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            RuntimeDispatcher.CallIndirect(jump_target_8, ctx, ram);
                            // The same 0, 1 or other selection on the byte at the third argument
                            // is made again, and the byte is reread on every pass.
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21)));
                            ctx->SetU64(2, (ctx->GetU64(3) < (ulong)2) ? 1UL : 0UL);
                            branch_4 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(3) & 1);
                            if (!branch_4)
                            {
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    goto l_1;
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 24));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                                ctx->SetS32(16, ctx->GetS32(16) + 24);
                                ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
                                uint jump_target_9 = ctx->GetU32(2);
                                ctx->SetU64(31, 2298024);
                                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(jump_target_9, ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                uint jump_target_10 = ctx->GetU32(3);
                                ctx->SetU64(31, 2298040);
                                ctx->SetU64(5, ctx->GetU64(2) | 256);
                                RuntimeDispatcher.CallIndirect(jump_target_10, ctx, ram);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            l_1:;
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                            uint jump_target_11 = ctx->GetU32(3);
                            ctx->SetU64(31, 2298060);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(jump_target_11, ctx, ram);
                            // The next link is derived from the current link in register 19, not
                            // from the looked-up object.
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 2298072);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002537D0(ctx, ram);
                        // The loop ends when either sub_002537D0 or sub_002457B0 returns zero. It
                        // has no other bound, so a chain that never yields zero keeps looping.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                            ctx->SetU64(31, 2298092);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_002457B0(ctx, ram);
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        if (ctx->GetU64(19) == ctx->GetU64(0))
                        {
                            break;
                        }

                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                    }
                    // This branch is always taken: once the chain ends, the function returns 1.
                    branch_3 = true;
                    ctx->SetS32(2, 1);
                    if (branch_3)
                    {
                        goto l_2;
                    }
                }
            }
            // Reached only from the two zero-result exits; register 2 = 0 is the return value.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            l_2:;
            // The epilogue reads back the same slots the prologue wrote, then gives back the 112
            // bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            l_3:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // Register 31 now holds the return address reloaded from the frame, and OnReturn
            // receives it to continue at the caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
