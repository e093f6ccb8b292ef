/*
 * Two routines work on an object passed in register 4. The object's word at offset 32 points to a
 * table of call entries. Each entry is a signed halfword, added to the object address to form the
 * first argument, followed by a word used as the call target. sub_00138A90 compares register 5
 * with a value derived from sub_0047DC18 (the remainder modulo 100, plus one). It then either
 * makes one table call, or has a table call fill a stack list, picks among its 8-byte elements and
 * passes the list start to sub_003C0540. sub_00138D58 clears status bytes in the object, searches
 * a byte-counted slot array for the first nonzero slot, and records its index and two table-call
 * results in those bytes. Register 29 acts as the stack pointer (lowered on entry, raised on
 * exit), and register 31 holds the value handed to RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 18 receives the object (register 4) and register 16 the threshold (register 5). The
    /// remainder of sub_0047DC18's result by 100, plus one, is compared with the threshold to
    /// choose one of two paths. The larger path also picks among elements of a list that a table
    /// call fills on the stack.
    /// </summary>
    public static unsafe void sub_00138A90(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry reports true, the routine returns before any frame is built, so nothing is
        // saved or restored.
        if (RuntimeDispatcher.CheckEntry(1280656, ctx, ram))
        {
            return;
        }
        // The 144-byte frame holds 128-bit saves of registers 16 to 21 at offsets 48 to 128 and
        // register 31 at offset 32. Offsets 0 to 8 are left for the three-word list block used on
        // the larger path, and the epilogue reads the same offsets back.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // Register 16 takes the threshold here and register 18 the object below, before
        // sub_0047DC18 runs; the argument registers 4 and 5 are reused for later calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // Before each call, register 31 is loaded with a value inside this routine, matching this
        // routine's own end, where register 31 is passed to OnReturn.
        ctx->SetU64(31, 1280700);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0047DC18(ctx, ram);
        // For a zero divisor, LO gets 1 or -1 by the dividend's sign and HI gets the dividend. For
        // int.MinValue / -1, LO gets int.MinValue sign-extended and HI gets 0, which avoids the C#
        // overflow exception. Otherwise C# truncating division applies, so HI takes the dividend's
        // sign.
        ctx->SetS32(3, 100);
        {
            int num = ctx->GetS32(2);
            int den = ctx->GetS32(3);
            if (den == 0)
            {
                ctx->LO = (ulong)(num < 0 ? 1L : -1L);
                ctx->HI = (ulong)num;
            }
            else if (num == int.MinValue && den == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000UL;
                ctx->HI = 0;
            }
            else
            {
                ctx->LO = (ulong)(num / den);
                ctx->HI = (ulong)(num % den);
            }
        }
        // Break with code 7 is raised when the divisor register is zero, after LO and HI are
        // already set.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        // The roll is the remainder plus one; for a non-negative result it lies in 1..100.
        // Example: 1234 gives remainder 34, so the roll is 35.
        ctx->SetU64(4, ctx->HI);
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        // Signed test of threshold < roll. With threshold 30 and roll 35, register 16 becomes 1
        // and the bottom path runs; with roll 30 it is 0 and the list path runs. For non-negative
        // results, a threshold of 100 or more always takes the list path.
        ctx->SetU64(16, ctx->GetS64(16) < ctx->GetS64(4) ? 1UL : 0UL);
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            // Zeroes a three-word block at the stack pointer and passes its address in register 5
            // so the entry-560 call can fill it. Afterwards, word 0 is read as the start and word
            // 4 as the end of an array of 8-byte elements.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            // For entry 560, the halfword at table+560 is added to the object address to form
            // register 4, and the word at table+564 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 560));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 564));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1280848);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            // Element count = (end - start) >> 3, kept in register 19 for the later modulo.
            // Example: start 4096 and end 4136 give 40 bytes, so 5 elements.
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(19, ctx->GetS32(3) >> 3);
            ctx->SetU64(2, ctx->GetS64(19) < 2L ? 1UL : 0UL);
            // noDump is true when the count is 2 or more, which selects the entry-384 path with
            // the random pick. A count of 0 or 1 takes the entry-376 path, which makes no pick.
            bool noDump = ctx->GetU64(2) == ctx->GetU64(0);
            // The table pointer is reloaded from object+32 because the call just made may have
            // changed register 3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
            if (!noDump)
            {
                // The argument for the entry-380 call is chosen first. If the object's word 0 is
                // nonzero, sub_001249A0 gets that word plus 136; otherwise sub_0014A050 gets the
                // object address plus 30. Both get register 5 = 0, and their register 2 result
                // becomes register 5 of the next call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 376));
                // Register 17 keeps the entry address and register 16 the adjusted object, for use
                // after the helper call.
                ctx->SetS32(17, ctx->GetS32(3) + 376);
                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1280908);
                    ctx->SetS32(4, ctx->GetS32(4) + 136);
                    sub_001249A0(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1280928);
                    ctx->SetS32(4, ctx->GetS32(18) + 30);
                    sub_0014A050(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // The target is the word four bytes past the entry (table+380), called with the
                // adjusted object in register 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 1280944);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // End and start are read again from the stack block after the calls.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                bool emptyRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // Steps register 3 from start+8 in 8-byte strides until it is no longer below end.
                // Only registers change and no element is read; for 5 elements the walk stops at
                // start+40.
                if (!emptyRange)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                }
                // When the start word of the stack block is nonzero, it is passed to sub_003C0540
                // in register 4; when it is zero, the call is skipped.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 16 is restored from its save slot before the test and again after the
                // call, so the caller's value is in place on either path.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                if (!noBuffer)
                {
                    ctx->SetU64(31, 1281012);
                    sub_003C0540(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                }
            }
            else
            {
                // Builds the arguments as on the short-list path, but through entry 384 with the
                // target at table+388. Register 20 is cleared to serve as the loop's stop flag,
                // and the call's result is kept in register 21 as the byte value to avoid.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384));
                ctx->SetS32(17, ctx->GetS32(3) + 384);
                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1281052);
                    ctx->SetS32(4, ctx->GetS32(4) + 136);
                    sub_001249A0(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1281072);
                    ctx->SetS32(4, ctx->GetS32(18) + 30);
                    sub_0014A050(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 1281092);
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                bool again;
                // Each pass draws from sub_0047DC18, takes the remainder by the element count as
                // an index, and reads byte 6 of that element. Passes repeat until an element whose
                // byte differs from register 21 turns up. Example: draw 17 with count 5 gives
                // index 2, so the element at start+16 and its byte at start+22.
                do
                {
                    ctx->SetU64(31, 1281104);
                    sub_0047DC18(ctx, ram);
                    {
                        int num = ctx->GetS32(2);
                        int den = ctx->GetS32(19);
                        if (den == 0)
                        {
                            ctx->LO = (ulong)(num < 0 ? 1L : -1L);
                            ctx->HI = (ulong)num;
                        }
                        else if (num == int.MinValue && den == -1)
                        {
                            ctx->LO = 0xFFFFFFFF80000000UL;
                            ctx->HI = 0;
                        }
                        else
                        {
                            ctx->LO = (ulong)(num / den);
                            ctx->HI = (ulong)(num % den);
                        }
                    }
                    if (ctx->GetU64(19) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(3, ctx->HI);
                    // The index is shifted left by 3 for the 8-byte element size.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 6));
                    // On a differing byte, register 20 is set to 1, which ends the loop after this
                    // pass. The byte is passed in register 5 to entry 96, whose target is at
                    // table+100.
                    if (ctx->GetU64(2) != ctx->GetU64(21))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
                        ctx->SetS32(20, 1);
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 6));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 1281172);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        // The table pointer is re-read from object+32 before each entry call,
                        // since every call may overwrite registers 2 and 3.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
                        // Entry 440 (target +444) runs next, then entry 248 (target +252), both
                        // with the adjusted object in register 4. Register 5 for entry 440 is
                        // whatever the previous call left there.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444));
                        {
                            uint target = ctx->GetU32(5);
                            ctx->SetU64(31, 1281192);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252));
                        {
                            uint target = ctx->GetU32(2);
                            ctx->SetU64(31, 1281212);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        // The entry-248 result is kept in registers 16 and 17. If it is 2 or more,
                        // another draw is reduced modulo it and the remainder's low byte is stored
                        // at object+28; for example, result 4 with draw 11 stores 3. A result
                        // below 2 leaves object+28 unchanged.
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(16) < 2L ? 1UL : 0UL);
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 1281236);
                            sub_0047DC18(ctx, ram);
                            {
                                int num = ctx->GetS32(2);
                                int den = ctx->GetS32(16);
                                if (den == 0)
                                {
                                    ctx->LO = (ulong)(num < 0 ? 1L : -1L);
                                    ctx->HI = (ulong)num;
                                }
                                else if (num == int.MinValue && den == -1)
                                {
                                    ctx->LO = 0xFFFFFFFF80000000UL;
                                    ctx->HI = 0;
                                }
                                else
                                {
                                    ctx->LO = (ulong)(num / den);
                                    ctx->HI = (ulong)(num % den);
                                }
                            }
                            if (ctx->GetU64(17) == ctx->GetU64(0))
                            {
                                RuntimeDispatcher.Break(ctx, ram, 7);
                            }
                            ctx->SetU64(3, ctx->HI);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 28, (byte)ctx->GetU32(3));
                        }
                    }
                    // again is computed before register 3 is reloaded with the start word, so
                    // after the loop register 3 holds start for the walk below.
                    again = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                while (again);
                // This does the same pointer walk and sub_003C0540 release as the short-list path.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                bool emptyRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!emptyRange)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                if (!noBuffer)
                {
                    ctx->SetU64(31, 1281332);
                    sub_003C0540(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                }
            }
        }
        else
        {
            // Taken when threshold < roll. The helper choice is the same as on the list paths,
            // followed by entry 392 (target at table+396) with the adjusted object; no stack list
            // is filled or released.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 392));
            ctx->SetS32(17, ctx->GetS32(3) + 392);
            ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1280772);
                ctx->SetS32(4, ctx->GetS32(4) + 136);
                sub_001249A0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1280792);
                ctx->SetS32(4, ctx->GetS32(18) + 30);
                sub_0014A050(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1280808);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // Only register 16 is restored inside each branch; registers 17 to 21 and 31 are
            // restored in common below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // The frame is released before OnReturn receives the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4, kept in register 16, and uses register 17 as an 8-bit slot
    /// index starting at 0.
    /// </summary>
    public static unsafe void sub_00138D58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1281368, ctx, ram))
        {
            return;
        }
        // The 48-byte frame saves register 16 at offset 32, register 17 at 16 and register 31 at
        // 0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(6, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Bytes 25 to 29 and word 4 of the object are cleared, so they read zero if the check call
        // returns zero or no slot is found.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 28, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 29, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        // Entry 40 (target at table+44) is called with the adjusted object, register 5 = 0 and
        // register 6 = 1. A zero result skips everything up to the epilogue, including the
        // entry-464 call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 1281440);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        bool disabled = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!disabled)
        {
            // Copies word 12 of the record pointed to by object+16 into object+4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            while (true)
            {
                // Each pass re-reads the record at object+16 and its word 4, which is an array
                // pointer. The slot count is the word just before that array, read through the
                // 32-bit wraparound of adding 4294967292, or 0 when the pointer is zero. Only its
                // low byte is used.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                }
                ctx->SetU64(2, ctx->GetU64(2) & 255UL);
                // The loop ends once the index is not below the count. A count of 0 ends it at
                // once, and at most 255 slots are checked.
                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                // Slot address = array + index * 4; for example, index 2 reads array+8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool emptySlot = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // For the first nonzero slot, its index is stored at object+26 and entry 424
                // (target +428) is called with register 5 = index, storing the result's low byte
                // at object+25. Entry 432 (target +436) is then called with the same index, its
                // byte goes to object+27, and the search stops. Example: slots [0, nonzero] with
                // count 2 record index 1.
                if (!emptySlot)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26, (byte)ctx->GetU32(17));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428));
                    {
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 1281508);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25, (byte)ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 432));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436));
                    {
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 1281536);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27, (byte)ctx->GetU32(2));
                    break;
                }
                // For an empty slot, the index advances by one and wraps at 8 bits.
                ctx->SetS32(2, ctx->GetS32(17) + 1);
                ctx->SetU64(17, ctx->GetU64(2) & 255UL);
            }
            // Entry 464 (target +468) runs after the search whether or not a slot was found, with
            // the adjusted object in register 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 464));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 468));
            {
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 1281612);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        // Restores registers 16, 17 and 31 from the frame and releases the 48 bytes before
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
