/*
 * Three routines work on a CpuContext register file and a flat ram byte array. Arguments go in
 * registers 4–7 and results come back in register 2. Register 29 is the stack pointer and register
 * 31 holds the return address. sub_00380430 yields a 0/1 test for a byte pointer. sub_00380468
 * runs that test on a pointer read from its third argument plus 8 and, if it passes, calls
 * sub_0037F698 and returns 1. sub_003804E0 checks a tag in its first argument's first word; when
 * the tag is set, it builds a new object, fills it through sub_0037F698 from the source's items
 * and from the tail of a global array, and returns it.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00380430(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(3671088u, ctx, ram))
            return;
        // A 32-byte frame holds all 128 bits of register 16 at offset 16 and register 31 at offset
        // 0, and both are restored in reverse at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 gets the address that follows the call site, and the
        // callee passes it to OnReturn when it finishes.
        ctx->SetU64(31, 3671108ul);
        // The first argument is kept in register 16, which this routine saves and restores, so it
        // survives sub_0047D128.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0047D128(ctx, ram);
        bool l0;
        // The comparison is taken before register 2 is overwritten with the default result 1,
        // which stands when sub_0047D128 returned nonzero.
        l0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!l0)
        {
            // On a zero result, the byte at the argument is sign-extended, XORed with 48 and
            // compared unsigned below 1, so only 48 gives 1: 48^48=0 gives 1, 49 gives 0, and
            // bytes of 128 and above become negative and give 0.
            ctx->SetS32(2, (sbyte)Read8(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(2, ctx->GetU64(2) ^ 48ul);
            ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00380468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3671144u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Incoming registers 6, 7 and 5 are copied into 16, 17 and 18, each saved to the frame
        // first, so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The word at the address in register 6, plus 8, is the pointer tested by sub_00380430.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31, 3671188ul);
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_00380430(ctx, ram);
        bool l0;
        l0 = (ctx->GetU64(2) != ctx->GetU64(0));
        // Register 2 defaults to 0 before the branch, so a failed test returns 0 with nothing else
        // done.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (l0)
        {
            // The word is reloaded because register 4 is not preserved by the call.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 3671208ul);
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            sub_0047D128(ctx, ram);
            // sub_0037F698 gets the original second argument in register 4, sub_0047D128's result
            // in register 5, and the original fourth argument in register 6.
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            bool l1;
            l1 = (ctx->GetU64(6) != ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            if (!l1)
            {
                // If that fourth argument is zero, the word at 5439488 + 4294945772 is used
                // instead; the unsigned add wraps, giving 5439488 − 21524 = 5417964.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294945772u));
            }
            ctx->SetU64(31, 3671236ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0037F698(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003804E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3671264u, ctx, ram))
            return;
        // A 160-byte frame saves registers 16–23 and 30 at offsets 16–144 and register 31 at
        // offset 0; the value 22 in register 3 is the tag checked below.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(3, 22);
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        // Register 17 keeps the source object and register 20 the entry count across every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
        // The top 7 bits of the source's first word are compared with 22, and only then is bit 4
        // tested; for example 0x2C000010 shifts to 22 with bit 4 set, giving 1, while 0x2C000000
        // gives 0.
        ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
        bool l0;
        l0 = (ctx->GetU64(2) != ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l0)
        {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(5, ctx->GetU64(2) & 1ul);
        }
        ctx->SetS32(2, 5439488);
        bool l1;
        l1 = (ctx->GetU64(5) != ctx->GetU64(0));
        if (l1)
        {
            ctx->SetS32(5, 48);
            // sub_003ACFC8 receives the word at 5439488 − 26340 and 48, and its result goes
            // straight to sub_0037F0D8, whose result in register 18 is returned at the end.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
            ctx->SetU64(31, 3671368ul);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(31, 3671376ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0037F0D8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // Offset 44 of the source holds an item count and offset 36 the address of an array of
            // 4-byte entries; a count of 0 or less skips the copy.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 44u));
            bool l2;
            l2 = (ctx->GetS64(2) <= 0L);
            if (!l2)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 36u));
                while (true)
                {
                    // Each pass calls sub_0037F698 with the new object, its word at offset 44 and
                    // entry i, then increments i; count and base are reread because registers 2
                    // and 3 are not preserved across the call.
                    ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 44u));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(31, 3671428ul);
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0037F698(ctx, ram);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 36u));
                }
            }
            bool l3;
            l3 = (ctx->GetS64(20) <= 0L);
            // The second phase walks register-20 entries of a global array whose count sits at
            // 5439488 − 26280, with its entry base 8 bytes after that; a count argument of 0 or
            // less skips it.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!l3)
            {
                ctx->SetS32(21, 5439488);
                ctx->SetS32(30, 22);
                // Register 23 holds that global address, register 30 the tag 22 and register 22
                // the flag 1, all kept across the calls.
                ctx->SetS32(23, ctx->GetS32(21) + -26280);
                ctx->SetS32(22, 1);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 4294941016u));
                bool l6;
                do
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 8u));
                    // Entries are read from the end: with global count n the address is base + (n
                    // − i)*4 − 4, so n = 5 gives index 4 at i = 0 and index 3 at i = 1.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17)));
                    // Each entry gets the same test as the source: tag 22 with bit 4 set marks it
                    // for expansion.
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                    bool l4;
                    l4 = (ctx->GetU64(2) != ctx->GetU64(30));
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!l4)
                    {
                        ctx->SetS32(2, ctx->GetS32(3) >> 4);
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(4, ctx->GetU64(22));
                        }
                    }
                    bool l5;
                    l5 = (ctx->GetU64(4) != ctx->GetU64(0));
                    // i + 1 is kept in register 19 because the expansion below reuses register 16
                    // as its own index.
                    ctx->SetS32(19, ctx->GetS32(16) + 1);
                    if (l5)
                    {
                        // A marked entry is not added itself; instead its items, found at offsets
                        // 44 and 36, are passed one by one as in the first copy loop.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 44u));
                        bool l7;
                        l7 = (ctx->GetS64(2) <= 0L);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!l7)
                        {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 36u));
                            while (true)
                            {
                                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 44u));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                ctx->SetU64(31, 3671572ul);
                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2)));
                                sub_0037F698(ctx, ram);
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 44u));
                                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 36u));
                            }
                        }
                    }
                    else
                    {
                        // An unmarked entry is passed to sub_0037F698 directly, together with the
                        // new object and that object's word at offset 44.
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 44u));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3671612ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0037F698(ctx, ram);
                        ctx->SetS32(19, ctx->GetS32(16) + 1);
                    }
                    // Register 16 takes back the outer index, and the global count is reread so
                    // the next step uses its value after the calls.
                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(20) ? 1ul : 0ul);
                    l6 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 4294941016u));
                } while (l6);
            }
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        else
        {
            // An untagged source returns the word at 5439488 − 21524, the same global that
            // sub_00380468 uses in place of a zero fourth argument.
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        // Saved registers come back from the offsets they were stored at, and the frame is
        // released before OnReturn.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
