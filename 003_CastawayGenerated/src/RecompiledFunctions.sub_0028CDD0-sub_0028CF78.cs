/*
 * Two routines act on one object whose address arrives in register 4. sub_0028CDD0 sets a bit in
 * the object's word at +196. When register 5 is zero, it also picks a code address from a
 * five-entry table indexed by the field at +1040 minus one. The third known target calls
 * sub_0028CF78, clears a bit and empties the pointer at +920. sub_0028CF78 turns the object at
 * +920 into a 16-bit id, resolves it through sub_0012A4B0 and sub_0024E080, and may end early.
 * Both that third target and sub_0028CF78 copy the 60 bytes at +980 into their frame and pass
 * pointers into it to sub_003D6990 and then sub_00279D38.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the object address in register 4 and a selector in register 5. Register 5 only
    /// decides whether the table dispatch runs, because the bit at +196 is stored before it is
    /// tested.
    /// </summary>
    public static unsafe void sub_0028CDD0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before the frame is opened, so
        // ctx and ram are left as they were.
        if (RuntimeDispatcher.CheckEntry(2674128u, ctx, ram)) return;
        // Opens a 240-byte frame. Offsets 0 to 59 take the copied block, 64 to 183 serve the later
        // calls, and 192, 208 and 224 hold register 31 and the two vector registers that the
        // epilogue restores.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-240);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)208, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)224, ctx->GetVec(16));
        // Register 4 is reused for call arguments, so the object address lives in register 17 for
        // the rest of the method.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)192, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)196));
        // Sets bit 10 (1024) in the word at +196. The store comes before the register-5 test, so
        // the bit is set even when no dispatch follows.
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)1024);
        var _cond_t25584 = !(ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)196, ctx->GetU32(2));
        if (!_cond_t25584)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1040));
            // The field is taken minus one, so a field of 1 selects entry 0. A field of 0 gives
            // -1, which read unsigned is far above 5 and skips the dispatch.
            ctx->SetS32(4, ctx->GetS32(2) + (int)-1);
            // The unsigned compare admits only indices 0 to 4, which means field values 1 through
            // 5. Anything else falls through to the epilogue.
            ctx->SetU64(3, (ulong)((ctx->GetU64(4) < (ulong)5 ? 1 : 0)));
            var _cond_t25586 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!_cond_t25586)
            {
                // Entry address = table base + index * 4. For example, a field of 3 gives index 2
                // and the word at base + 8.
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + (int)28032);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // The loaded word is a code address. Three addresses are handled inline; any other
                // value goes to JumpIndirect, after which the method returns without running the
                // epilogue below.
                switch (ctx->GetU32(4))
                {
                    case 2674208:
                        // The first two cases both call sub_0028CA80 with the object in register
                        // 4. They differ only in register 5: 0 here and 1 in the next case.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Before each call, register 31 is set to the continuation address,
                        // matching how the epilogue hands register 31 to OnReturn.
                        ctx->SetU64(31, 2674220);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0028CA80(ctx, ram);
                        break;
                    case 2674228:
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2674240);
                        ctx->SetS32(5, 1);
                        sub_0028CA80(ctx, ram);
                        break;
                    case 2674248:
                        ctx->SetU64(31, 2674256);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // The third case runs sub_0028CF78 on the same object first. Then it
                        // clears a bit at +196 and handles +920 itself.
                        sub_0028CF78(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)196));
                        ctx->SetS32(2, -196608);
                        // -196608 ORed with 65535 forms the mask 0xFFFDFFFF. The AND therefore
                        // clears only bit 17 of the word at +196 and keeps bit 10 set above.
                        ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)920));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        var _cond_t25596 = ctx->GetU64(6) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)196, ctx->GetU32(3));
                        if (!_cond_t25596)
                        {
                            // A nonzero +920 is used as an object pointer. Its table at +132
                            // supplies a signed 16-bit adjustment at +8 and a code address at +12.
                            // The call gets the adjusted pointer in register 4 and 3 in register
                            // 5.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)132));
                            ctx->SetS32(5, 3);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12));
                            // The target is captured before registers 31 and 4 are changed for the
                            // call.
                            var _tgt = ctx->GetU32(3);
                            ctx->SetU64(31, 2674308);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                        }
                        // +920 is zeroed whether or not the indirect call ran.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)920, ctx->GetU32(0) /* zero */);
                        ctx->SetS32(5, 4980736);
                        ctx->SetS32(16, ctx->GetS32(29) + (int)64);
                        ctx->SetS32(5, ctx->GetS32(5) + (int)27104);
                        // Each Left/Right pair moves one 64-bit value at a possibly unaligned
                        // address, the left half at offset + 7 and the right at offset. Four
                        // doublewords from +980 to +1011 land at frame offsets 0 to 31.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)987);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)980);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + (uint)995);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + (uint)988);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + (uint)1003);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17) + (uint)996);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + (uint)1011);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + (uint)1004);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)0);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)16);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)31);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)24);
                        // Three more doublewords from +1012 and the word at +1036 complete the
                        // block. Frame offsets 0 to 59 then hold a copy of object bytes +980 to
                        // +1039.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)1019);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)1012);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + (uint)1027);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + (uint)1020);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + (uint)1035);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17) + (uint)1028);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1036));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)39);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)32);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)47);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)40);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)55);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)48);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)56, ctx->GetU32(6));
                        // Arguments for sub_003D6990: register 4 = frame + 128, register 5 = fixed
                        // base + 27104, and register 6 = the word at frame + 16, which was copied
                        // from object +996.
                        ctx->SetS32(4, ctx->GetS32(29) + (int)128);
                        ctx->SetU64(31, 2674456);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                        sub_003D6990(ctx, ram);
                        // Register 16 is frame + 64, so these stores land at frame + 176 and frame
                        // + 180, writing frame + 4 and frame + 128 as a pointer pair.
                        ctx->SetS32(2, ctx->GetS32(29) + (int)4);
                        ctx->SetS32(3, ctx->GetS32(29) + (int)128);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)112, ctx->GetU32(2));
                        ctx->SetS32(4, 4980736);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)116, ctx->GetU32(3));
                        ctx->SetS32(4, ctx->GetS32(4) + (int)27112);
                        // The 8 bytes at frame + 176 are copied to frame + 160 and then to frame +
                        // 144. Register 8 points at the last copy for sub_00279D38, which also
                        // gets base + 27112 in register 4, zeros in registers 5 and 6, and 2 in
                        // register 7.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)183);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)176);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)167);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)160);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(7, 2);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)167);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)160);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)151);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)144);
                        ctx->SetU64(31, 2674532);
                        ctx->SetS32(8, ctx->GetS32(29) + (int)144);
                        sub_00279D38(ctx, ram);
                        break;
                    default: { RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return; }
                }
            }
        }
        // Reached from each case that breaks out of the switch and whenever no dispatch runs.
        // Restores the vector registers and register 31, closes the frame and hands register 31 to
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)224));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)208));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)192));
        ctx->SetS32(29, ctx->GetS32(29) + (int)240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Expects the object address in register 4. Unlike the method above, it never writes +196 or
    /// +920.
    /// </summary>
    public static unsafe void sub_0028CF78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2674552u, ctx, ram)) return;
        // Opens a 272-byte frame saving vector registers 16 to 19 and register 31. The epilogue
        // does not restore register 16, so each path reloads it from slot 256 itself.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)208, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)256, ctx->GetVec(16));
        // Register 19 keeps the object address across all calls.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)240, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)224, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)192, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)920));
        var _cond_t25598 = ctx->GetU64(2) == ctx->GetU64(0);
        // This reload leaves register 16 unchanged. It covers the path where +920 is zero, which
        // goes straight to the epilogue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)256));
        if (!_cond_t25598)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)144));
            // A negative index at +144 yields id 0.
            if (ctx->GetS64(3) < 0) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            else
            {
                // The words at +232 and +236 bound an array of 8-byte records. (end − start) >> 3
                // is the record count, and only an index below it reads a record.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)232));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)236));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0)));
                var _cond_t25600 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
                if (!_cond_t25600)
                {
                    // For example, start 1000 and end 1040 give 5 records, and index 2 reads the
                    // 16-bit value at 1000 + 16 + 4 = 1020. An index out of range gives 0.
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)4));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetU64(31, 2674660);
            // Shifting left 16 and then arithmetically right 16 sign-extends the low 16 bits, so
            // 65535 becomes -1. Register 18 keeps this id across the calls below.
            ctx->SetS32(18, ctx->GetS32(2) >> 16);
            sub_0012A4B0(ctx, ram);
            // The result of sub_0012A4B0 is kept in register 17. A zero result or a zero id skips
            // the lookup chain and goes straight to the copy-and-call block.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            var _done = false;
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                var _cond_t25602 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!_cond_t25602)
                {
                    ctx->SetU64(31, 2674688);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_0024E080 gets register 17 and the id. A zero result ends the method
                    // without the block.
                    sub_0024E080(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)256));
                        _done = true;
                    }
                    else
                    {
                        // The result's word at +4 points to a table. Its 16-bit value at +216
                        // adjusts the pointer, and its word at +220 is the code address called.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)216));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)220));
                        var _tgt = ctx->GetU32(2);
                        ctx->SetU64(31, 2674720);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                        // A zero return from the indirect call is treated like a zero lookup:
                        // register 16 is cleared and the method ends without the block.
                        if (ctx->GetU64(2) == (ulong)0) { ctx->SetU64(16, ctx->GetU64(0)); }
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        var _cond_t25604 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)256));
                        if (_cond_t25604) { _done = true; }
                        else
                        {
                            // A nonzero signed 16-bit value at +12 also ends the method. Only zero
                            // leads to sub_0024E5D8, called with register 17, the id and 1, and
                            // then on into the block.
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)12));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                _done = true;
                            }
                            else
                            {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 2674764);
                                ctx->SetS32(6, 1);
                                sub_0024E5D8(ctx, ram);
                            }
                        }
                    }
                }
            }
            if (!_done)
            {
                // Runs the same 60-byte copy from +980 and the same sub_003D6990 and sub_00279D38
                // calls as the third dispatch case, with register 19 as the object.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + (uint)987);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + (uint)980);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + (uint)995);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(19) + (uint)988);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + (uint)1003);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + (uint)996);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + (uint)1011);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(19) + (uint)1004);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)0);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)16);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)31);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)24);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + (uint)1019);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + (uint)1012);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + (uint)1027);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(19) + (uint)1020);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + (uint)1035);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + (uint)1028);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)1036));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)39);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)32);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)47);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)40);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)55);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)56, ctx->GetU32(5));
                ctx->SetS32(16, ctx->GetS32(29) + (int)64);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, ctx->GetS32(29) + (int)128);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                ctx->SetU64(31, 2674908);
                ctx->SetS32(5, ctx->GetS32(5) + (int)27104);
                sub_003D6990(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(29) + (int)4);
                ctx->SetS32(3, ctx->GetS32(29) + (int)128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)112, ctx->GetU32(2));
                ctx->SetS32(4, 4980736);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)116, ctx->GetU32(3));
                ctx->SetS32(4, ctx->GetS32(4) + (int)27112);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)183);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)176);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)167);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)160);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(7, 2);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)167);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)160);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)151);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)144);
                ctx->SetU64(31, 2674984);
                ctx->SetS32(8, ctx->GetS32(29) + (int)144);
                sub_00279D38(ctx, ram);
                // Register 16 was overwritten with frame + 64, so it is reloaded from slot 256
                // before the epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)256));
            }
        }
        // Restores vector registers 17 to 19 and register 31, closes the frame and returns through
        // OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)240));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)224));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)208));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)192));
        ctx->SetS32(29, ctx->GetS32(29) + (int)272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
