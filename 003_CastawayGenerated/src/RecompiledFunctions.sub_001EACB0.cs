/*
 * Compares the word at offset 36 of the object in register 4 with the value in register 5 and runs
 * different work for each pairing; it never stores register 5 back. Equal values return at once.
 * From 1 to any value but 5 it fills the record at offset 92 and walks its 48-byte elements with
 * one of two check routines. From 4 or 1 to 5 it calls sub_001EB850, and from 5 to 1 or 4 it calls
 * sub_00246D10. Other current values tear down the record at offset 92. Registers 16-18 and 31 sit
 * in a 96-byte frame and are restored on every exit before returning through register 31.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // sub_001EACB0 @ 0x1EACB0..0x1EAF08
    public static void sub_001EACB0(CpuContext* ctx, byte* ram)
    {
        // Passes this function's start address (0x1EACB0 written in decimal) to the dispatcher;
        // when CheckEntry returns true the body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(2010288u, ctx, ram)) return;
        // Register 29 is the stack pointer; the 96 bytes reserved here must match the +96 at the
        // end, or callers see a shifted stack.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u), ctx->GetVec(16));
        // Register 0 reads as zero, so adding it copies: register 17 holds the incoming object
        // until it is reused as a loop offset or a record pointer.
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 32u), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // Register 18 holds the current word at offset 36; every branch below is chosen from it
        // and from the requested value in register 5.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 36u)));
        // Equal current and requested values go straight to the epilogue with no side effects.
        bool c = ((ulong)((ulong)ctx->GetU64(5) - (ulong)ctx->GetU64(18)) == 0ul);
        // Register 3 is preloaded with 4 for the value-4 tests that follow, including the one at
        // L2387.
        ctx->SetS32(3, 4);
        if (c) goto L2410;
        bool d = ((ulong)((ulong)ctx->GetU64(18) - (ulong)ctx->GetU64(3)) == 0ul);
        // Register 2 becomes 1 when the current value is below 5 (signed), which splits the
        // 5-and-up cases off to L2384.
        ctx->SetU64(2, (ulong)((((long)ctx->GetS64(18) < (long)5L) ? 1UL : 0UL)));
        if (d) goto L2389;
        bool e = ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) == 0ul);
        ctx->SetS32(2, 1);
        if (e) goto L2384;
        bool f = ((ulong)((ulong)ctx->GetU64(18) - (ulong)ctx->GetU64(2)) == 0ul);
        ctx->SetS32(2, 5);
        if (f) goto L2388;
        // The flag is always 1, so the load from offset 92 below always runs and current values 0,
        // 2, 3 or negative always continue at L2398.
        int g = 1;
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 92u)));
        if (g != 0) goto L2398;
        // Reached for current values of 5 or more; exactly 5 goes to L2387, and anything larger
        // takes the same L2398 teardown path.
        L2384: ;
        ctx->SetS32(2, 5);
        bool h = ((ulong)((ulong)ctx->GetU64(18) - (ulong)ctx->GetU64(2)) == 0ul);
        ctx->SetS32(2, 1);
        if (h) goto L2387;
        int i = 1;
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 92u)));
        if (i != 0) goto L2398;
        // Current value 1: a request for 5 goes to L2391; any other request needs both the global
        // word at 5308416 + 20136 and the pointer at offset 92 to be nonzero, otherwise it
        // returns.
        L2388: ;
        bool j = ((ulong)((ulong)ctx->GetU64(5) - (ulong)ctx->GetU64(2)) == 0ul);
        ctx->SetS32(2, 5308416);
        if (j) goto L2391;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 20136u)));
        bool k = ((ulong)((ulong)ctx->GetU64(3) - (ulong)ctx->GetU64(0)) == 0ul);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (k) goto L2411;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 92u)));
        bool l = ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) == 0ul);
        ctx->SetS32(5, 4980736);
        if (l) goto L2411;
        // sub_003D6990 gets the stack scratch area in register 4, the fixed address 4980736 -
        // 28768 in register 5 and the global record's offset-60 word in register 6.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 60u)));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, 2010424ul);
        ctx->SetS32(5, (int)ctx->GetU32(5) + -28768);
        sub_003D6990(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 92u)));
        ctx->SetU64(31, 2010436ul);
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        // sub_001E67C0 receives the record at offset 92 and the scratch area sub_003D6990 just
        // filled, so these two calls must stay in this order.
        sub_001E67C0(ctx, ram);
        ctx->SetU64(31, 2010444ul);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 92u)));
        sub_0019E280(ctx, ram);
        // sub_0019E280's result is stored at record offset 52, and the record's first word is set
        // to the old value 1; it is overwritten again below.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 52u), (uint)(ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(18)));
        ctx->SetS32(2, 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 108u)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 92u)));
        // Register 3 becomes 1 when the word at offset 108 is nonzero, so the record's first word
        // ends as 2 in that case and 1 otherwise.
        ctx->SetU64(3, (ulong)((((ulong)ctx->GetU64(0) < (ulong)ctx->GetU64(3)) ? 1UL : 0UL)));
        if ((ulong)(ctx->GetU64(3)) == 0ul)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(18)));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u)));
        bool m = ((ulong)((ulong)ctx->GetU64(4) - (ulong)ctx->GetU64(0)) == 0ul);
        Ps2Memory.Write32(ctx, ram, (uint)(uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(2)));
        // A null array pointer at record offset 12 ends the work here, after the first word has
        // already been written.
        if (m) goto L2410;
        bool n = ((ulong)((ulong)ctx->GetU64(3) - (ulong)ctx->GetU64(0)) == 0ul);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u)));
        // Zero at offset 108 selects the second walk at L2376, which differs only in calling
        // sub_002459A8 instead of sub_00245970.
        if (n) goto L2376;
        // Register 2 holds the element count from record offset 28; a count of zero or less skips
        // the walk. Register 18 is the index and register 17 the byte offset, which steps by 48.
        bool o = ((long)((long)ctx->GetS64(2)) <= 0L);
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        if (o) goto L2410;
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        bool p;
        do
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2010516ul);
            // Element address is the base from offset 12, re-read each pass, plus the byte offset;
            // index 2 gives base + 96.
            ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(17));
            sub_00245B30(ctx, ram);
            // A zero result from sub_00245B30 moves to the next element; otherwise the second
            // check runs, and a nonzero answer from it ends the function without visiting the
            // remaining elements.
            if ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) == 0ul)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u)));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u)));
                ctx->SetU64(31, 2010536ul);
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(17));
                sub_00245970(ctx, ram);
                if ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) != 0ul)
                    goto L2410;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u)));
            }
            ctx->SetS32(18, (int)ctx->GetS32(18) + 1);
            // The count is re-read from offset 28 on every pass, so the bound follows any change
            // the calls make to it.
            ctx->SetU64(2, (ulong)((((long)ctx->GetS64(18) < (long)ctx->GetS64(2)) ? 1UL : 0UL)));
            p = ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) != 0ul);
            ctx->SetS32(17, (int)ctx->GetS32(17) + 48);
        }
        while (p);
        // The flag is always 1: register 16 is restored here and control jumps past L2410's
        // duplicate restore.
        int q = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (q != 0) goto L2411;
        L2376: ;
        bool r = ((long)((long)ctx->GetS64(2)) <= 0L);
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        if (r) goto L2410;
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        bool s;
        do
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2010596ul);
            ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(17));
            sub_00245B30(ctx, ram);
            if ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) == 0ul)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u)));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u)));
                ctx->SetU64(31, 2010616ul);
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(17));
                // Same walk as the first loop, with sub_002459A8 as the second check.
                sub_002459A8(ctx, ram);
                if ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) != 0ul)
                    goto L2410;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u)));
            }
            ctx->SetS32(18, (int)ctx->GetS32(18) + 1);
            ctx->SetU64(2, (ulong)((((long)ctx->GetS64(18) < (long)ctx->GetS64(2)) ? 1UL : 0UL)));
            s = ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) != 0ul);
            ctx->SetS32(17, (int)ctx->GetS32(17) + 48);
        }
        while (s);
        int t = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (t != 0) goto L2411;
        L2387: ;
        // Current value 5: requests of 1 or 4 pass the object to sub_00246D10; any other request
        // returns doing nothing.
        bool u = ((ulong)((ulong)ctx->GetU64(5) - (ulong)ctx->GetU64(2)) != 0ul);
        if (!u) goto L2386;
        bool v = ((ulong)((ulong)ctx->GetU64(5) - (ulong)ctx->GetU64(3)) != 0ul);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (v) goto L2411;
        L2386: ;
        ctx->SetU64(31, 2010676ul);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        sub_00246D10(ctx, ram);
        int w = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (w != 0) goto L2411;
        L2389: ;
        // Current value 4: only a request for 5 continues to L2391; other requests return.
        ctx->SetS32(2, 5);
        bool x = ((ulong)((ulong)ctx->GetU64(5) - (ulong)ctx->GetU64(2)) != 0ul);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (x) goto L2411;
        // Shared by the 4-to-5 and 1-to-5 cases; the object goes to sub_001EB850 in register 4.
        L2391: ;
        ctx->SetU64(31, 2010704ul);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        sub_001EB850(ctx, ram);
        int z = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (z != 0) goto L2411;
        L2398: ;
        // Register 17 is now the record from offset 92; if it is null nothing is torn down. Its
        // first word is cleared before sub_00245180 runs, and a zero result from that first call
        // returns before the second call and the cleanup.
        bool aa = ((ulong)((ulong)ctx->GetU64(17) - (ulong)ctx->GetU64(0)) == 0ul);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (aa) goto L2411;
        Ps2Memory.Write32(ctx, ram, (uint)(uint)(ctx->GetU32(17)), (uint)(ctx->GetU32(0)));
        ctx->SetU64(31, 2010732ul);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        sub_00245180(ctx, ram);
        bool ab = ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) == 0ul);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        if (ab) goto L2411;
        ctx->SetU64(31, 2010748ul);
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        sub_00245180(ctx, ram);
        // A nonzero pointer at record offset 8 has its own offset-8 word passed to sub_0040DD78
        // with the fixed address 5767168 + 18472 and flag 1, and is then cleared.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 8u)));
        bool ac = ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(0)) == 0ul);
        ctx->SetS32(4, 5767168);
        if (ac) goto L2406;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 8u)));
        ctx->SetS32(4, (int)ctx->GetU32(4) + 18472);
        ctx->SetU64(31, 2010776ul);
        ctx->SetS32(6, 1);
        sub_0040DD78(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 8u), (uint)(ctx->GetU32(0)));
        L2406: ;
        // Record offset 12 points at an array whose element count sits in the word 16 bytes before
        // it; 4294967280 wraps to -16.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u)));
        bool ad = ((ulong)((ulong)ctx->GetU64(5) - (ulong)ctx->GetU64(0)) == 0ul);
        ctx->SetS32(2, 48);
        if (ad) goto L2402;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + 4294967280u)));
        // The 64-bit product of count and 48 is also left in LO and HI. Register 16 starts one
        // past the last element, so count 3 at base A gives A + 144.
        long b = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)b;
        ctx->HI = (ulong)(int)(b >> 32);
        ctx->SetS32(4, (int)b);
        ctx->SetS32(16, (int)ctx->GetS32(4) + (int)ctx->GetS32(5));
        if ((ulong)((ulong)ctx->GetU64(5) - (ulong)ctx->GetU64(16)) != 0ul)
        {
            // Walks from last element to first, calling sub_00245860 with register 5 zero; for
            // count 3 it visits A + 96, A + 48 and A, stopping when the visited address equals the
            // base re-read from offset 12. A count of zero skips the walk.
            ctx->SetS32(16, (int)ctx->GetS32(16) + -48);
            bool ae;
            do
            {
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 2010828ul);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                sub_00245860(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u)));
                ae = ((ulong)((ulong)ctx->GetU64(2) - (ulong)ctx->GetU64(16)) != 0ul);
                ctx->SetS32(16, (int)ctx->GetS32(16) + -48);
            }
            while (ae);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u)));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u)));
        }
        ctx->SetU64(31, 2010852ul);
        // The header 16 bytes before the array, not the array itself, goes to sub_003C0540; the
        // field is cleared after the call so a later pass finds null at offset 12 and skips this
        // block.
        ctx->SetS32(4, (int)ctx->GetS32(4) + -16);
        sub_003C0540(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u), (uint)(ctx->GetU32(0)));
        L2402: ;
        // Offset 16 is cleared even when the array pointer was already null.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 16u), (uint)(ctx->GetU32(0)));
        L2410: ;
        // L2410 restores register 16; paths that jump straight to L2411 have already restored it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 80u)));
        L2411: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(uint)((uint)ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 96);
        // Control returns through the address just restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
