/*
 * Both routines work on a MIPS-style register file held in CpuContext, with ram as guest memory:
 * register 29 is the stack pointer, register 31 is the link register that each method saves,
 * restores and passes to RuntimeDispatcher.OnReturn, and adding register 0 (the MIPS zero
 * register) makes a plain copy. sub_001EF2E8 checks fields of the object passed in register 4 and
 * calls helpers. When all checks pass, it links a newly filled 28-byte block onto a circular
 * doubly linked list whose head sits at that object plus 24. sub_001EF428 runs a fixed call
 * sequence with no branches and stores several results in globals. It also builds an object whose
 * list head at offset 24 starts out pointing at itself.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001EF2E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the stack adjustment,
        // so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x001EF2E8, ctx, ram))
            return;
        // Reserves 112 bytes: registers 16-19 are saved at +48 to +96 and the link at +32, while
        // +0 to +19 later holds a scratch record.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(6, ctx->GetS32(6) << 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        // Keeps the object pointer in register 18 so it survives the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        // Together with the left shift above, the arithmetic right shift sign-extends the low 16
        // bits of register 6: 0x0001FFFF becomes 0xFFFF0000 and then -1.
        ctx->SetS32(19, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
        // A zero word at offset 0 of the object ends the method without any calls.
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 moves into register 4 here, ready as the first argument of sub_00412B08.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        bool skip16 = false;
        bool skip17 = false;
        if (!b)
        {
            // A zero at offset 8 also exits, and register 2 is then set to -2, so a 16-bit value
            // of 0xFFFE in register 6 exits too.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -2);
            if (!c)
            {
                bool d = ctx->GetU64(19) == ctx->GetU64(2);
                // Paths that set skip16 restore register 16 here, so the shared epilogue does not
                // load it a second time.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                if (d)
                {
                    skip16 = true;
                }
                else
                {
                    // Calls sub_00412B08 with the original register 5 in register 4 and 1 in
                    // register 5, and keeps its register 2 result in register 17.
                    ctx->SetU64(31, 2028340);
                    ctx->SetS32(5, 1);
                    RecompiledFunctions.sub_00412B08(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    // Offsets 0 and 8 are read again after the call, and either being zero exits.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                    bool e = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                    if (e)
                    {
                        skip16 = true;
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // This exit restores register 17 itself and sets skip17, so the
                            // epilogue does not reload it.
                            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                            skip16 = true;
                            skip17 = true;
                        }
                        else
                        {
                            // A zero result from sub_00412B08 exits; otherwise that result goes to
                            // sub_004128A0 in register 5, with 5832704 + 384 in register 4.
                            bool f = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetS32(4, 5832704);
                            if (f)
                            {
                                skip16 = true;
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(4, ctx->GetS32(4) + 384);
                                ctx->SetU64(31, 2028392);
                                // Register 16 = object + 24, the list head that the new block is
                                // appended to at the end.
                                ctx->SetS32(16, ctx->GetS32(18) + 24);
                                RecompiledFunctions.sub_004128A0(ctx, ram);
                                ctx->SetS32(3, 4849664);
                                // Fills the scratch record at sp+0: the sign-extended value at +0,
                                // the sub_00412B08 result at +4, and zeros at +8, +12 and +16,
                                // some of which are overwritten below.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(17));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(19));
                                ctx->SetS32(5, 5767168);
                                // Loads a pointer from 4849664 + 1656; the word it points to leads
                                // to a table with a signed 16-bit adjustment at +40 and a call
                                // target at +44.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1656)));
                                ctx->SetS32(5, ctx->GetS32(5) + -19736);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 40)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44)));
                                uint g = ctx->GetU32(3);
                                ctx->SetU64(31, 2028448);
                                // Adds that adjustment to the loaded pointer to form register 4,
                                // then calls the target through CallIndirect with 5767168 - 19736
                                // in register 5.
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(g, ctx, ram);
                                // Updates the record: +12 becomes -400, +8 takes the raw bits of
                                // floating-point register 0 as the indirect call left it, and +16
                                // becomes 1.
                                ctx->SetS32(2, -400);
                                ctx->SetS32(4, ctx->GetS32(18) + 32);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(2));
                                ctx->SetS32(5, 28);
                                ctx->SetS32(2, 1);
                                ctx->SetS32(6, 4);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(0));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 2028488);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(2));
                                // Calls sub_001249B0 with object + 32 in register 4 and 28, 4 and
                                // 0 in registers 5 to 7; the returned pointer in register 2 then
                                // gets bytes 0 through 27 written.
                                RecompiledFunctions.sub_001249B0(ctx, ram);
                                // Each left/right pair moves 8 bytes without needing 8-byte
                                // alignment; record bytes 0-15 go to block offsets 8-23, and the
                                // record word at +16 goes to +24.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29)));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 15));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(2) + 8));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(2) + 23));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(2) + 16));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 24), ctx->GetU32(5));
                                // Appends the block before the head: block.next = head, block.prev
                                // = head.prev, old last.next = block, head.prev = block. On an
                                // empty list, where head.prev is the head, both of the head's
                                // links end up pointing at the block.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(16));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(3));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
                            }
                        }
                    }
                }
            }
        }
        // Shared epilogue: restores any saved registers not already restored, releases the 112
        // bytes and returns through the link register.
        if (!skip16)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        if (!skip17)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // end sub_001EF2E8
    /// <summary>
    /// Sets every register it reads before reading it, and runs straight through without branching.
    /// </summary>
    public static void sub_001EF428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001EF428, ctx, ram))
            return;
        // Registers 3 and 16 to 20 all receive 5308416 and serve as bases for globals, and the
        // callee-saved ones survive the calls; each uint offset wraps modulo 2^32, so 4294944484
        // acts as -22812.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, ctx->GetS32(2) + 1976);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        ctx->SetS32(4, 1852);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        ctx->SetS32(17, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetS32(18, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        ctx->SetS32(19, 5308416);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        ctx->SetS32(20, 5308416);
        ctx->SetU64(31, 2028656);
        // Stores 5308416 + 1976 in the first global before making any call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944484), ctx->GetU32(2));
        // The pattern repeats below: sub_003C03B0 gets a constant in register 4 (1852, 8688, 24,
        // 36), and its register 2 result becomes register 4 of the next call.
        RecompiledFunctions.sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2028664);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        RecompiledFunctions.sub_0021B3E8(ctx, ram);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(6, 1);
        ctx->SetS32(5, ctx->GetS32(5) + -28288);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2028688);
        // The sub_0021B3E8 result is stored at base - 22884 before it goes to sub_0021BB20, with
        // 4980736 - 28288 in register 5 and 1 in register 6.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4294944412), ctx->GetU32(2));
        RecompiledFunctions.sub_0021BB20(ctx, ram);
        ctx->SetU64(31, 2028696);
        RecompiledFunctions.sub_0024F688(ctx, ram);
        ctx->SetU64(31, 2028704);
        ctx->SetS32(4, 8688);
        RecompiledFunctions.sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2028712);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        RecompiledFunctions.sub_00203510(ctx, ram);
        // The sub_00203510 result is stored at base - 22868 and the sub_0024BF38 result at base -
        // 22860; the latter also goes to sub_0024C048.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4294944428), ctx->GetU32(2));
        ctx->SetU64(31, 2028724);
        ctx->SetS32(4, 24);
        RecompiledFunctions.sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2028732);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        RecompiledFunctions.sub_0024BF38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2028744);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4294944436), ctx->GetU32(2));
        RecompiledFunctions.sub_0024C048(ctx, ram);
        ctx->SetU64(31, 2028752);
        ctx->SetS32(4, 36);
        RecompiledFunctions.sub_003C03B0(ctx, ram);
        // The block from sub_003C03B0 with 36 stays in register 16; sub_0047C480 then receives
        // block + 24, 0 and 8 in registers 4 to 6.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(16) + 24);
        ctx->SetS32(6, 8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2028780);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));
        RecompiledFunctions.sub_0047C480(ctx, ram);
        // Points the head at block + 24 to itself in both directions, the empty-list layout that
        // sub_001EF2E8 appends to.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
        // Stores the block at base - 22892, then zeroes words 0 to 16 before passing it to
        // sub_001EEDE8.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4294944404), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));
        ctx->SetU64(31, 2028824);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));
        RecompiledFunctions.sub_001EEDE8(ctx, ram);
        ctx->SetU64(31, 2028832);
        RecompiledFunctions.sub_0034B478(ctx, ram);
        // Keeps the sub_0034B478 result in register 16 and passes it in turn to sub_0047DC08 and
        // sub_00262AE0.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2028844);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_0047DC08(ctx, ram);
        ctx->SetU64(31, 2028852);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_00262AE0(ctx, ram);
        ctx->SetU64(31, 2028860);
        RecompiledFunctions.sub_003BD250(ctx, ram);
        // The sub_003BD250 result goes to sub_003BFC60 with 1264, 16, 0 and 0 in registers 5 to 8,
        // and that call's result feeds sub_003522E8.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, 1264);
        ctx->SetS32(6, 16);
        ctx->SetU64(31, 2028884);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        RecompiledFunctions.sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 2028892);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        RecompiledFunctions.sub_003522E8(ctx, ram);
        // The sub_003522E8 result is stored at base - 22876 and then passed to sub_003528A8.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 4294944420), ctx->GetU32(2));
        ctx->SetU64(31, 2028904);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        RecompiledFunctions.sub_003528A8(ctx, ram);
        // Restores registers 16 to 20 and the link, frees the 128-byte frame and returns.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // end sub_001EF428
}
