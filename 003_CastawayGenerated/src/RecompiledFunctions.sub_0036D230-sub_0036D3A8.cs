/*
 * Two routines that work on CPU registers held in a CpuContext and on guest memory, each wrapped
 * in an increment and a later decrement of a 16-bit counter at 4849664 − 2520, with sub_003AD7F8
 * called when the decrement leaves it at zero. Each takes a record in register 4 whose word at
 * offset 0 is a count n and whose word at offset 8 is the base b of an array of 4-byte element
 * pointers, and each works on elements at the top of that array. sub_0036D230 hands the top
 * elements to helper calls, may invoke a per-element routine on the top two, and then removes
 * them. sub_0036D3A8 handles the last element together with a second record passed in register 5.
 * Register 29 serves as the stack pointer, and each routine saves its callee registers in a frame
 * and leaves through OnReturn with the address held in register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0036D230(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing else runs: no frame is built and OnReturn is not
        // reached from here.
        if (RuntimeDispatcher.CheckEntry(0x0036D230u, ctx, ram)) return;
        // Register 6 plus 4294964776u (−2520 as a wrapped 32-bit offset) addresses a 16-bit
        // counter; the ushort store below makes 0xFFFF wrap to 0 on increment.
        ctx->SetS32(6,4849664);
        // The 128-byte frame holds callee registers 16–21 as 128-bit values at offsets 32–112,
        // register 31 at offset 16, and a pointer slot at offset 0.
        ctx->SetS32(29,ctx->GetS32(29) + -128);
        ctx->SetZ32(3,Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
        ctx->SetS32(2,ctx->GetS32(6) + -2520);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetS32(3,ctx->GetS32(3) + 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // Adding register 0, which always reads zero, is a plain copy: register 18 keeps the first
        // record and register 17 the second for the rest of the method.
        ctx->SetU64(18,ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(17,ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)(ctx->GetU32(3)));
        ctx->SetU64(5,ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetS32(21,2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetS32(20,4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The slot at offset 0 starts as the counter's address, and its own address (the stack
        // pointer in register 5 or 7) is passed to the calls below, so it is re-read from memory
        // before the final decrement.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // For count n and base b, register 3 becomes b + (n−1)*4 and register 2 becomes b + n*4,
        // so the −4 loads fetch elements n−2 and n−1; with n = 5 these are b+12 and b+16.
        ctx->SetS32(3,ctx->GetS32(2) + -1);
        ctx->SetS32(2,(int)(ctx->GetU32(2)) << 2);
        ctx->SetS32(3,(int)(ctx->GetU32(3)) << 2);
        ctx->SetS32(2,ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3,ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        // Register 31 gets the resume address before every call, matching how each method ends by
        // handing register 31 to OnReturn.
        ctx->SetU64(31,3592868);
        ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        sub_003A8AC8(ctx, ram);
        ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // sub_00365690 receives the record, the second record's words at +4 and +8, the slot
        // address, the last element in register 8, and 1, 1, 0 in registers 9–11.
        ctx->SetU64(8,ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(4,ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7,ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(9,1);
        ctx->SetS32(10,1);
        ctx->SetU64(31,3592904);
        ctx->SetU64(11,ctx->GetU64(0) + ctx->GetU64(0));
        sub_00365690(ctx, ram);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // The count is re-read after the calls. Below 2 skips the loop; otherwise exactly two
        // passes run.
        ctx->SetU64(3,(ctx->GetS64(3) < 2L) ? 1UL : 0);
        if (!((ctx->GetU64(3) ^ ctx->GetU64(0)) == 0UL))
        {
            // Register 20 − 8332 (4294958964u) supplies the object in register 4, whose word at +4
            // decides below whether sub_003B35D8 runs.
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294958964u));
        }
        else
        {
            // Register 16 is the 1-based distance from the top, so pass one handles element n−1
            // and pass two element n−2. Registers 19 and 17 give fixed second and third arguments,
            // and register 7 is 180.
            ctx->SetS32(16,1);
            ctx->SetS32(19,5111808);
            ctx->SetS32(17,5111808);
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            bool cond;
            do
            {
                ctx->SetS32(5,ctx->GetS32(19) + -6224);
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                ctx->SetS32(6,ctx->GetS32(17) + -6424);
                // The count is taken fresh from memory at the end of each pass, so the index
                // follows any change the called routine makes to it.
                ctx->SetS32(2,ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7,180);
                ctx->SetS32(2,(int)(ctx->GetU32(2)) << 2);
                ctx->SetS32(16,ctx->GetS32(16) + 1);
                ctx->SetS32(2,ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // The element's word at +8 points to a table: the signed halfword at +16 is added
                // to the element pointer to form the first argument, and the word at +20 is the
                // code address called.
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                ctx->SetS32(4,(int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u))));
                ctx->SetS32(8,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint targetEa4 = ctx->GetU32(8);
                ctx->SetU64(31,3592992);
                ctx->SetS32(4,ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(targetEa4, ctx, ram);
                // Register 16 has already been incremented here, so the loop continues while it is
                // ≤ 2: passes with 1 and 2 run, and 3 ends the loop.
                ctx->SetU64(2,(ctx->GetS64(21) < ctx->GetS64(16)) ? 1UL : 0);
                cond = ((ctx->GetU64(2) ^ ctx->GetU64(0)) == 0UL);
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            } while (cond);
            // Storing count − 2 removes both processed elements.
            ctx->SetS32(2,ctx->GetS32(2) + -2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294958964u));
        }
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        bool cond2 = ((ctx->GetU64(2) ^ ctx->GetU64(0)) == 0UL);
        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // sub_003B35D8 runs with that object only when its word at +4 is nonzero and the record's
        // count is zero. Register 5 is reloaded from the slot because the call may change it.
        if (!cond2)
        {
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if ((ctx->GetU64(2) ^ ctx->GetU64(0)) == 0UL)
            {
                ctx->SetU64(31,3593048);
                sub_003B35D8(ctx, ram);
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
        }
        // This undoes the entry increment on the halfword the slot points to. The & 65535 tests
        // only the low 16 bits, so 1 → 0 calls sub_003AD7F8, while 0 → 0xFFFF does not.
        ctx->SetZ32(2,Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2,ctx->GetS32(2) + -1);
        ctx->SetU64(3,ctx->GetU64(2) & 65535UL);
        bool cond3 = !((ctx->GetU64(3) ^ ctx->GetU64(0)) == 0UL);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
        if (!cond3)
        {
            // sub_003AD7F8 gets the word at 5439488 − 26344 (4294940952u), the counter address,
            // and the halfword 4 bytes past it plus 9.
            ctx->SetZ32(6,Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2,5439488);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31,3593092);
            ctx->SetS32(6,ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Callee registers and register 31 come back from the entry offsets before the 128-byte
        // frame is released.
        ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29,ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_0036D3A8(CpuContext* ctx, byte* ram)
    {
        // Same entry check as above: a true result skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x0036D3A8u, ctx, ram)) return;
        // The 64-byte frame holds registers 16 and 17 at offsets 48 and 32, register 31 at 16, and
        // the counter-address slot at 0.
        ctx->SetS32(29,ctx->GetS32(29) + -64);
        ctx->SetS32(6,4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(7,ctx->GetS32(6) + -2520);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16,ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(17,ctx->GetU64(4) + ctx->GetU64(0));
        // Increments the same counter as sub_0036D230, then passes the last element (b + n*4 − 4)
        // and the slot address to sub_003A8AC8.
        ctx->SetZ32(2,Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
        ctx->SetU64(5,ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(2,ctx->GetS32(2) + 1);
        ctx->SetS32(3,(int)(ctx->GetU32(3)) << 2);
        ctx->SetS32(3,ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)(ctx->GetU32(2)));
        ctx->SetU64(31,3593204);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        sub_003A8AC8(ctx, ram);
        // The halfword at offset 2 of whatever the slot now points to selects the branch.
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(3,Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
        if (!((ctx->GetU64(3) ^ ctx->GetU64(0)) == 0UL))
        {
            // sub_003651E0 gets the second record's words at +4 and +8 and the slot address. The
            // value it leaves in register 2 replaces the word at +8, and the word at +12 is
            // cleared.
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(6,ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31,3593288);
            ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            sub_003651E0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            ctx->SetS32(5,5111808);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            ctx->SetS32(6,5111808);
            ctx->SetS32(5,ctx->GetS32(5) + -4344);
            ctx->SetS32(6,ctx->GetS32(6) + -6008);
            // This call reads its table entry at +8 (offset) and +12 (code address), unlike the
            // +16/+20 pair used elsewhere, and passes 4333 in register 7.
            ctx->SetS32(8,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(7,4333);
            ctx->SetS32(4,(int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8u))));
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));
            uint targetEa6 = ctx->GetU32(3);
            ctx->SetU64(31,3593336);
            ctx->SetS32(4,ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetEa6, ctx, ram);
        }
        else
        {
            // When the word at +8 is nonzero, its table routine is called with 4323 in register 7.
            // The word is cleared whether or not that call happened.
            ctx->SetS32(8,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            bool cond4 = ((ctx->GetU64(8) ^ ctx->GetU64(0)) == 0UL);
            ctx->SetS32(5,5111808);
            if (!cond4)
            {
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                ctx->SetS32(6,5111808);
                ctx->SetS32(5,ctx->GetS32(5) + -4344);
                ctx->SetS32(4,(int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u))));
                ctx->SetS32(6,ctx->GetS32(6) + -6008);
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                ctx->SetS32(7,4323);
                uint targetEa5 = ctx->GetU32(2);
                ctx->SetU64(31,3593268);
                ctx->SetS32(4,ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(targetEa5, ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        }
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // A count ≤ 0 skips this step. Otherwise the last element (b + n*4 − 4) goes to its table
        // routine with 160 in register 7, and the count is reduced by one.
        bool cond5 = ctx->GetS64(2) <= 0;
        ctx->SetS32(2,(int)(ctx->GetU32(2)) << 2);
        if (!cond5)
        {
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetS32(5,5111808);
            ctx->SetS32(6,5111808);
            ctx->SetS32(2,ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5,ctx->GetS32(5) + -6264);
            ctx->SetS32(8,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            ctx->SetS32(6,ctx->GetS32(6) + -6424);
            ctx->SetS32(7,160);
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(4,(int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u))));
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            uint targetEa7 = ctx->GetU32(3);
            ctx->SetU64(31,3593400);
            ctx->SetS32(4,ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetEa7, ctx, ram);
            // The count is re-read after the call before subtracting 1, so the decrement applies
            // on top of any change the callee made.
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2,ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        }
        // Same closing decrement as in sub_0036D230: sub_003AD7F8 runs only when the low 16 bits
        // of the pointed-to halfword reach zero.
        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2,Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2,ctx->GetS32(2) + -1);
        ctx->SetU64(3,ctx->GetU64(2) & 65535UL);
        bool cond6 = !((ctx->GetU64(3) ^ ctx->GetU64(0)) == 0UL);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
        if (!cond6)
        {
            ctx->SetZ32(6,Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2,5439488);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31,3593456);
            ctx->SetS32(6,ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Registers 16, 17 and 31 are restored and the 64-byte frame is released before OnReturn.
        ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29,ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
