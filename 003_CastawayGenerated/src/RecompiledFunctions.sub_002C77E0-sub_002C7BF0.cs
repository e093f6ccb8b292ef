/*
 * Three of these methods share one pattern on an emulated register file (CpuContext) and guest
 * memory (ram): an entry check through RuntimeDispatcher, a stack frame carved from register 29
 * holding the saved registers, calls that take arguments in registers 4 to 6 and return results in
 * register 2, and a restore that hands register 31 to OnReturn. sub_002C77E0 runs up to five calls
 * on the object in register 4, each reporting through a stack slot, and writes a numeric code to
 * offset 308 when a call stops the sequence. sub_002C79A8 runs a chain of calls that clears the
 * word at offset 332 when any step does not give 1, and returns that word. sub_002C7AE0 resets
 * fields between offsets 136 and 196 of its argument, choosing the value for offset 180 from a
 * result between 0 and 2. sub_002C7BF0 drops 64 bytes of stack and passes straight into
 * sub_002C7BF8.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object address in register 4 and returns in register 2 the value 1 only when all
    /// five checks pass, and 0 on every other path.
    /// </summary>
    public static unsafe void sub_002C77E0(CpuContext* ctx, byte* ram)
    {
        // The constant is this method's own address in hex; when CheckEntry returns true the
        // method returns before touching any register or memory.
        if (RuntimeDispatcher.CheckEntry(2914272, ctx, ram)) return;
        // Reserves 112 bytes: saved registers sit at offsets 32 to 111, and the words from sp+0 to
        // sp+16 are result slots whose addresses go to the callees below.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // Register 16 keeps the object pointer and register 17 the address of its offset-300 field
        // for the whole method, because both are reloaded into register 4 before several calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetS32(17, (ctx->GetS32(16) + 300));
        ctx->SetS32(19, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Slot sp+0 is preset to 1 before its address goes to sub_0034F2E0, so the value read back
        // afterward is 1 unless the callee overwrites it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(19));
        // As before every call below, register 31 is loaded with a fixed guest address first; it
        // is the same register this method hands to OnReturn at its end.
        ctx->SetU64(31, 2914328);
        // Register 18 holds -1, the result that, from any of the five calls, sends control to the
        // block after the loop.
        ctx->SetS32(18, -1);
        RecompiledFunctions.sub_0034F2E0(ctx, ram);
        // The comparison is taken before register 2 is reused for the slot value, so b reflects
        // the call result while the branch below tests the slot.
        bool b = ctx->GetU64(2) == ctx->GetU64(18);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        do
        {
            if (!b)
            {
                bool c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 10);
                if (!c)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2914356);
                    // A nonzero slot stops the sequence: code 10 goes to offset 308 and
                    // sub_002C7BF8 runs with the object as argument.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308, ctx->GetU32(2));
                    RecompiledFunctions.sub_002C7BF8(ctx, ram);
                    // Each early exit sets register 2 to 0 and leaves through break, skipping the
                    // block after the checks and reaching the shared epilogue.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(19));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2914380);
                // Slot sp+4, preset to 1, is the second check's output; OR with 4 equals adding 4
                // as long as the low bits of register 29 are clear.
                ctx->SetU64(5, ctx->GetU64(29) | 4);
                RecompiledFunctions.sub_0033C520(ctx, ram);
                bool e = ctx->GetU64(2) == ctx->GetU64(18);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                if (!e)
                {
                    bool f = ctx->GetU64(2) == ctx->GetU64(0);
                    // A nonzero slot here gives code 11 and a call to sub_002C7D18.
                    ctx->SetS32(2, 11);
                    if (!f)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2914408);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308, ctx->GetU32(2));
                        RecompiledFunctions.sub_002C7D18(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    }

                    // The third check differs: register 4 gets the word stored at offset 300
                    // instead of its address, and slot sp+8 is cleared to 0 instead of set to 1.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300));
                    ctx->SetU64(5, ctx->GetU64(29) | 8);
                    ctx->SetU64(31, 2914432);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                    RecompiledFunctions.sub_0034F2A8(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    bool h = ctx->GetU64(3) == ctx->GetU64(18);
                    // sub_0034F2A8 has a second special result: -1 goes to the block after the
                    // loop, while -6 stores code 11 and calls sub_002C7D18, like a nonzero slot.
                    ctx->SetS32(2, -6);
                    if (!h)
                    {
                        bool i = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                        if (!i)
                        {
                            ctx->SetS32(2, 11);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2914468);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308, ctx->GetU32(2));
                            RecompiledFunctions.sub_002C7D18(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            break;
                        }

                        // For any other result the slot decides: nonzero clears slot sp+12 and
                        // goes on to the fourth check, zero falls to the bit test below.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
                        }
                        else
                        {
                            // Bit 0 of the word at offset 320 picks the exit: set stores code 8
                            // and calls sub_002C7F58; clear runs sub_002BB5E0 on the offset-136
                            // field and writes 3 to offset 284; both return 0.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                            ctx->SetU64(2, ctx->GetU64(2) & 1);
                            bool k = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 8);
                            if (!k)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 2914512);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308, ctx->GetU32(2));
                                RecompiledFunctions.sub_002C7F58(ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            }

                            ctx->SetU64(31, 2914528);
                            ctx->SetS32(4, (ctx->GetS32(16) + 136));
                            RecompiledFunctions.sub_002BB5E0(ctx, ram);
                            ctx->SetS32(2, 3);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284, ctx->GetU32(2));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            break;
                        }

                        // The fourth call, sub_0034F340, gets the offset-300 field and slot sp+12;
                        // its result is handled like the third check's, without a -6 case, and a
                        // nonzero slot presets sp+16 to 1 for the fifth.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2914552);
                        ctx->SetU64(5, ctx->GetU64(29) | 12);
                        RecompiledFunctions.sub_0034F340(ctx, ram);
                        bool n = ctx->GetU64(2) == ctx->GetU64(18);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                        if (!n)
                        {
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(19));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                                ctx->SetU64(2, ctx->GetU64(2) & 1);
                                bool o = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 8);
                                if (!o)
                                {
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2914596);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308, ctx->GetU32(2));
                                    RecompiledFunctions.sub_002C7F58(ctx, ram);
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    break;
                                }

                                ctx->SetU64(31, 2914612);
                                ctx->SetS32(4, (ctx->GetS32(16) + 136));
                                RecompiledFunctions.sub_002BB5E0(ctx, ram);
                                ctx->SetS32(2, 3);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284, ctx->GetU32(2));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            }

                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 2914636);
                            ctx->SetS32(5, (ctx->GetS32(29) + 16));
                            RecompiledFunctions.sub_0034F380(ctx, ram);
                            // For the fifth call, sub_0034F380, a zero slot is the only route that
                            // returns 1; a nonzero slot stores code 12 and calls sub_002C7E38.
                            bool r = !(ctx->GetU64(2) == ctx->GetU64(18));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            if (r)
                            {
                                bool t = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 12);
                                if (!t)
                                {
                                    ctx->SetS32(2, 1);
                                    break;
                                }

                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 2914696);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308, ctx->GetU32(2));
                                RecompiledFunctions.sub_002C7E38(ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            }
                        }
                    }
                }
            }

            // The loop body runs once, so this block is reached only when a call returns -1:
            // sub_002BB5E0 runs on offset 136, code 7 goes to offset 308, and register 2 is 0.
            ctx->SetU64(31, 2914652);
            ctx->SetS32(4, (ctx->GetS32(16) + 136));
            RecompiledFunctions.sub_002BB5E0(ctx, ram);
            ctx->SetS32(3, 7);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308, ctx->GetU32(3));
        }
        while (false);

        // Restores the saved registers and register 31 from the offsets used at entry, and
        // releases the 112 bytes before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object address in register 4, kept in register 17, and returns in register 2 the
    /// word at offset 332, which starts at 1 and is cleared to 0 whenever a step it runs gives a
    /// result other than 1.
    /// </summary>
    public static unsafe void sub_002C79A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2914728, ctx, ram)) return;
        // Reserves 576 bytes: saved registers sit at 496 to 575, while sp+0 and sp+352 are buffers
        // whose addresses are passed to the calls below.
        ctx->SetS32(29, (ctx->GetS32(29) + -576));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560, ctx->GetVec(16));
        ctx->SetS32(18, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 496, ctx->GetU64(31));
        ctx->SetS32(16, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332, ctx->GetU32(18));
        ctx->SetU64(31, 2914780);
        // Register 19 starts at 0 and changes only in the branch where sub_0033C638 returns 1,
        // which loads it from memory.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        RecompiledFunctions.sub_00252660(ctx, ram);
        ctx->SetU64(31, 2914788);
        RecompiledFunctions.sub_002531B0(ctx, ram);
        ctx->SetU64(31, 2914796);
        ctx->SetS32(4, ctx->GetS32(17) + 300);
        // sub_0033C638 receives the offset-300 field; its result in register 18 picks between the
        // two branches and then decides whether the flag is cleared.
        RecompiledFunctions.sub_0033C638(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool b = ctx->GetU64(18) == ctx->GetU64(16);
        ctx->SetS32(2, 4784128);
        if (!b)
        {
            ctx->SetU64(31, 2914816);
            // The constant in register 2 plus 9400 forms the address of a word; this branch passes
            // that word to sub_00207E10, the other keeps it in register 19.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400));
            RecompiledFunctions.sub_00207E10(ctx, ram);
            ctx->SetS32(16, 1);
        }
        else
        {
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 2914836);
            ctx->SetS32(4, ctx->GetS32(4) + 19376);
            RecompiledFunctions.sub_003496D0(ctx, ram);
            // Register 2 is set again after sub_003496D0, since that call may leave another value
            // in it.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400));
            ctx->SetS32(16, 1);
        }

        if (!(ctx->GetU64(18) == ctx->GetU64(16)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332, ctx->GetU32(0));
        }
        else
        {
            // When the result is 1, the longer sequence runs only if bit 1 of offset 320 is set
            // and register 19 is 0; otherwise the flag stays 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320));
            ctx->SetU64(2, (ctx->GetU64(2) & 2));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (ctx->GetU64(19) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2914892);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    RecompiledFunctions.sub_002531A8(ctx, ram);
                    // Register 19 is reused for the offset-300 field address, passed as register 5
                    // to both sub_00207090 and sub_003399E0.
                    ctx->SetS32(19, (ctx->GetS32(17) + 300));
                    ctx->SetU64(31, 2914904);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // The result of sub_0020E748 on the sp+0 buffer becomes the first argument of
                    // sub_00207090, with the same buffer as its third.
                    RecompiledFunctions.sub_0020E748(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 2914920);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    RecompiledFunctions.sub_00207090(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!(ctx->GetU64(18) == ctx->GetU64(16)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332, ctx->GetU32(0));
                    }
                    else
                    {
                        // Register 16 holds the sp+352 buffer address for sub_0034D818 and
                        // sub_003399E0, then is replaced by the latter's result and compared with
                        // the 1 in register 18.
                        ctx->SetS32(16, (ctx->GetS32(29) + 352));
                        ctx->SetU64(31, 2914944);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        RecompiledFunctions.sub_0034D818(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2914956);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        RecompiledFunctions.sub_003399E0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!(ctx->GetU64(16) == ctx->GetU64(18)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 2914976);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            RecompiledFunctions.sub_0020E2D8(ctx, ram);
                            // Register 16 equals 1 at this point, so this again clears the flag
                            // unless sub_0020E2D8 returns 1.
                            if (!(ctx->GetU64(2) == ctx->GetU64(16)))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332, ctx->GetU32(0));
                            }
                        }
                    }
                }
            }
        }

        // The flag is read into register 16 before sub_00207A80 runs on the sp+0 buffer, so it
        // survives that call and becomes the return value.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2915004);
        ctx->SetS32(5, 2);
        RecompiledFunctions.sub_00207A80(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 496));
        ctx->SetS32(29, (ctx->GetS32(29) + 576));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object address in register 4, kept in register 17, and resets several of its
    /// fields, choosing the value for offset 180 from a result between 0 and 2.
    /// </summary>
    public static unsafe void sub_002C7AE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2915040, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2915068);
        // sub_002BD978 and later sub_002BD7E0 both receive the word at offset 296, with
        // sub_002BB5E0 run on the offset-136 field between them.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296));
        RecompiledFunctions.sub_002BD978(ctx, ram);
        ctx->SetU64(31, 2915076);
        ctx->SetS32(4, (ctx->GetS32(17) + 136));
        RecompiledFunctions.sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 2915084);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296));
        RecompiledFunctions.sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // Cases for the result r in register 3: r below 0 or above 2 skips both blocks; r of 0 or
        // 1 calls sub_0034A9E8 with the -384 offset; r of 2 uses the +544 offset.
        bool b = ctx->GetS64(3) < 0L;
        ctx->SetU64(2, (ctx->GetS64(3) < 2 ? 1UL : 0UL));
        if (!b)
        {
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(5, (ctx->GetS32(5) + -384));
                ctx->SetU64(31, 2915140);
                ctx->SetS32(4, (ctx->GetS32(4) + 19760));
                RecompiledFunctions.sub_0034A9E8(ctx, ram);
                ctx->SetS32(16, (ctx->GetS32(17) + 180));
                bool e = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 starts at 0 and takes the word at the returned address only when
                // sub_0034A9E8 returns nonzero, so a zero result passes 0 to sub_00261738 for
                // offset 180.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!e)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }

                ctx->SetU64(31, 2915164);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                RecompiledFunctions.sub_00261738(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 2);
                bool c = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(16, 5046272);
                if (c)
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(5, (ctx->GetS32(5) + 544));
                    ctx->SetU64(31, 2915192);
                    ctx->SetS32(4, (ctx->GetS32(4) + 19760));
                    RecompiledFunctions.sub_0034A9E8(ctx, ram);
                    ctx->SetS32(16, (ctx->GetS32(17) + 180));
                    bool g = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!g)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }

                    ctx->SetU64(31, 2915216);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    RecompiledFunctions.sub_00261738(ctx, ram);
                }
            }
        }

        ctx->SetS32(16, 5046272);
        ctx->SetS32(4, (ctx->GetS32(17) + 188));
        // One value, built once in register 16, is copied into register 5 before each of the three
        // sub_00261738 calls for offsets 188, 192 and 196.
        ctx->SetS32(16, (ctx->GetS32(16) + -1896));
        ctx->SetU64(31, 2915236);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_00261738(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(17) + 192));
        ctx->SetU64(31, 2915248);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2915260);
        ctx->SetS32(4, (ctx->GetS32(17) + 196));
        RecompiledFunctions.sub_00261738(ctx, ram);
        // Offsets 136, 140 and 164 are cleared and 148 is set to 1 before sub_002BB5B8 runs on the
        // offset-136 field; register 2 is not set after that call, so whatever it leaves there is
        // returned.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136, ctx->GetU32(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 136));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(0));
        ctx->SetU64(31, 2915288);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(3));
        RecompiledFunctions.sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes no OnReturn call of its own; after the entry check it only adjusts the stack and
    /// passes into sub_002C7BF8 with the registers as they are.
    /// </summary>
    public static unsafe void sub_002C7BF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2915312, ctx, ram)) return;
        // Adds 64 to register 29, so sub_002C7BF8 sees a stack pointer 64 bytes higher than the
        // one this method received.
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RecompiledFunctions.sub_002C7BF8(ctx, ram);
    }
}
