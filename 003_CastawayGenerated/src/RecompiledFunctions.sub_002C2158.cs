/*
 * Runs one routine of a register-level CPU model, where every value lives in the registers of ctx
 * and in ram: register 29 is the stack pointer, register 31 the return address, registers 4 onward
 * carry arguments and register 2 carries each callee's result. The routine takes an object
 * pointer, reads the entry at the current index of a word table at offset 240, and resolves it
 * through sub_002E0350 and sub_002E01E0. Two words of the resolved item then decide the outcome:
 * the routine leaves, runs a call chain ending in sub_002C28A0, or pushes the item onto the table
 * and refreshes state through a further series of calls. A 64-byte stack frame saves registers 16
 * to 18 and 31, and every path past the entry check restores them before handing the return
 * address to RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions {
    public static unsafe void sub_002C2158(CpuContext* ctx, byte* ram) {
        // 2892120 is this routine's own address (0x2C2158). When CheckEntry reports true the
        // routine returns at once, before the stack frame exists, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(2892120, ctx, ram)) return;
        // Opens a 64-byte frame: 16-byte slots at +16, +32 and +48 hold registers 18, 17 and 16,
        // and the 64-bit return address sits at +0. The epilogue reads them back from the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(18));
        // Register 0 is treated as zero throughout, so adding it copies a value. Here the object
        // pointer argument is kept in register 17 for the whole routine.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(16));
        // Register 18 points at a table of 4-byte entries at object offset 240, and the word at
        // offset 336 is its current index; index 2, for example, selects the entry at object +
        // 248.
        ctx->SetS32(18, ctx->GetS32(17) + 240);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)336));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        // Before each call, register 31 is loaded with an address inside this routine to serve as
        // the return address for that call.
        ctx->SetU64(31, 2892168);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_002E0350(ctx, ram);
        // Register 16 is reloaded from the frame here and again at the end of each inner path, so
        // it holds the caller's value whenever the shared epilogue runs.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        // A zero result from sub_002E0350 skips all remaining work.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // The resolved entry and the object's word at offset 140 go to sub_002E01E0, and its
            // result becomes the item held in register 16.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)140));
            ctx->SetU64(31, 2892188);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002E01E0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            }
            else
            {
                // A nonzero word at item offset 84 ends the routine; otherwise the word at offset
                // 88 chooses between the two main paths below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)84));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)88));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // Path for a zero word at 88: the result of sub_00177FC8 is passed to
                        // sub_00177F18 with arguments 0 and 3, and that result decides which call
                        // follows.
                        ctx->SetU64(31, 2892232);
                        sub_00177FC8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2892248);
                        ctx->SetS32(6, 3);
                        sub_00177F18(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // 5308416 is 0x510000, an upper address part to which later loads add an
                        // offset.
                        ctx->SetS32(2, 5308416);
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            // Word 0 of the item is a pointer, and its signed 16-bit field at
                            // offset 192 becomes the second argument beside the sub_00177F18
                            // result.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
                            ctx->SetU64(31, 2892272);
                            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)192));
                            sub_0015BB18(ctx, ram);
                        }
                        else
                        {
                            // With a zero result, the word at 0x510000 + 19580 becomes the first
                            // argument. sub_00325F18 runs only when that word is nonzero, with the
                            // item's word 0, item + 4 and 1 as the further arguments.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)19580));
                            ctx->SetS32(6, ctx->GetS32(16) + 4);
                            if (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
                                ctx->SetU64(31, 2892304);
                                ctx->SetS32(7, 1);
                                sub_00325F18(ctx, ram);
                            }
                        }
                        // Sets up sub_00306610: the word at 0x520000 + 22284 first, 0x4D0000 -
                        // 1000 second, zeros third and fourth, 3 in register 8, 0x4D0000 - 968 in
                        // register 9, and 0x4D0000 - 984 in both registers 10 and 11.
                        ctx->SetS32(2, 5373952);
                        ctx->SetS32(10, 5046272);
                        ctx->SetS32(10, ctx->GetS32(10) + -984);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)22284));
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(9, 5046272);
                        ctx->SetS32(5, ctx->GetS32(5) + -1000);
                        ctx->SetU64(11, ctx->GetU64(10) + ctx->GetU64(0));
                        ctx->SetS32(9, ctx->GetS32(9) + -968);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2892356);
                        ctx->SetS32(8, 3);
                        sub_00306610(ctx, ram);
                        // This path ends by calling sub_002C28A0 with the object and 0.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2892368);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002C28A0(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
                    }
                    else
                    {
                        // Path for a nonzero word at 88: the index at 336 is incremented, and the
                        // item is stored in the table entry for the new index.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)336));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)336, ctx->GetU32(2));
                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        // The same index also addresses parallel arrays at offsets 272 and 304,
                        // which receive copies of the words at 140 and 344; for new index 1 the
                        // three writes land at 244, 276 and 308.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)336));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)140));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)272, ctx->GetU32(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)336));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)344));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)304, ctx->GetU32(4));
                        // The new entry is resolved again through sub_002E0350 and passed to
                        // sub_002E0358. That result is stored at offset 136, and offset 140 is
                        // cleared to zero.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)336));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetU64(31, 2892456);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_002E0350(ctx, ram);
                        ctx->SetU64(31, 2892464);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_002E0358(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)336));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)136, ctx->GetU32(2));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)140, ctx->GetU32(0));
                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                        ctx->SetU64(31, 2892492);
                        // A third lookup of the same entry yields the item that register 16 keeps
                        // for the checks below.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        sub_002E0350(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (ctx->GetU64(16) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 2892512);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            // Offset 136 is overwritten with sub_002E0358 of this item; a zero
                            // result skips ahead to the common tail.
                            sub_002E0358(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)136, ctx->GetU32(2));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                // Register 16 is copied into the first argument before being set
                                // to 1, after which it acts as a flag deciding whether
                                // sub_002C28A0 runs below.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)140));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 2892536);
                                ctx->SetS32(16, 1);
                                sub_002E01E0(ctx, ram);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    // When the returned pointer's first word is nonzero,
                                    // sub_00255508 receives the word at 0x510000 - 22908, since
                                    // the uint offset wraps around. A nonzero result clears the
                                    // flag and calls sub_002C1D10, so sub_002C28A0 is skipped.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(2, 5308416);
                                    if (ctx->GetU64(5) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, 2892564);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4294944388));
                                        sub_00255508(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetU64(31, 2892580);
                                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_002C1D10(ctx, ram);
                                        }
                                    }
                                }
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                if (ctx->GetU64(16) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 2892596);
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_002C28A0(ctx, ram);
                                }
                            }
                            // Register 4 is reset to the object here because the branch above may
                            // leave it holding the item.
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        }
                        // Common tail: sub_002DFEF0 gets the object and two zeros, sub_002DFE40
                        // gets the object and the current word at 140, and sub_002C1D10 gets the
                        // object, which may be its second call on this path.
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2892612);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002DFEF0(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)140));
                        ctx->SetU64(31, 2892624);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002DFE40(ctx, ram);
                        ctx->SetU64(31, 2892632);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002C1D10(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
                    }
                }
            }
        }
        // The epilogue restores the saved registers and return address from the frame, releases
        // the 64 bytes, and passes the return address to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
