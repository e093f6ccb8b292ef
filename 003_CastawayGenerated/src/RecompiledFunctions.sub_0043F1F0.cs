/*
 * Runs a guest routine over a MIPS-style register context and emulated memory, taking an object
 * pointer in register 4 and keeping it in register 30. For each nonzero word in the two slots at
 * object+52 and object+56, it passes the word to two routines and then zeroes the slot. Next it
 * walks a list that starts at object+40 and links through +3328, clearing +72 of each node. It
 * then makes two passes. Each pass retries a call up to ten times until the word at sp+288 turns
 * nonzero. If it does, data is read through that object's function table and a new pointer is
 * stored in the pass's slot. Finally the list is walked again to fill +72 of each node, and the
 * saved registers are restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0043F1F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the whole body is skipped, including the
        // stack adjustment.
        if (CheckEntry(0x0043F1F0u, ctx, ram)) return;

        // Reserves a 464-byte frame with register 29 as the stack pointer; offsets 304 to 463 hold
        // the saved registers that are restored at the end.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -464));
        Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(30));
        // Adding register 0, which stays zero, is a plain copy, so register 30 holds the incoming
        // object pointer for the whole call.
        ctx->SetU64(30, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(16));
        // Registers 2 and 16 point at object+52, the first of two word slots. The address is also
        // stored at sp+292 because register 2 is overwritten by the calls below.
        ctx->SetS32(2, (int)((int)ctx->GetS32(30) + 52));
        Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(23));
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(18));
        ctx->SetS32(23, (int)((int)ctx->GetS32(29) + 288));
        Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(19));
        // The counter is decremented before the test, so the loop runs exactly twice: 1 becomes 0
        // and the loop continues, then 0 becomes -1 and it stops.
        ctx->SetS32(17, 1);
        Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(22));
        Write64(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29) + 292u, ctx->GetU32(2));
        bool cse1;
        do
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
            bool cse0 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(17, (int)((int)ctx->GetS32(17) + -1));
            if (cse0)
            {
                // Before each direct call, register 31 is set to the return address of that call
                // site, as a jal would set it.
                ctx->SetU64(31, 4452940u);
                sub_003BD250(ctx, ram);
                // The slot is read again after sub_003BD250 returns and becomes argument register
                // 5, while that call's result in register 2 becomes argument register 4.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(31, 4452952u);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                // Zeroing the slot after the calls leaves both slots at zero before the passes
                // below store new pointers into them.
                Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            }

            cse1 = !(ctx->GetS64(17) < (long)0L);
            // Steps to object+56 for the second iteration.
            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + 4));
        } while (cse1);

        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(30) + 40u));
        bool cse2 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 19 is the pass index used below; it takes the values 0 and then 1.
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        if (cse2)
        {
            // Starting from the head at object+40, writes zero to +72 of every node, following the
            // link at +3328 until it is null.
            Write32(ctx, ram, ctx->GetU32(2) + 72u, ctx->GetU32(0));
            while (true)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 3328u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }

                Write32(ctx, ram, ctx->GetU32(2) + 72u, ctx->GetU32(0));
            }

            ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        }

        // Register 22 points at the stack buffer at sp+16, which several calls below receive.
        // Register 3 holds a base constant; adding small offsets to it forms the address
        // arguments.
        ctx->SetS32(22, (int)((int)ctx->GetS32(29) + 16));
        ctx->SetS32(3, 5242880);
        bool cse10;
        do
        {
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, 4453036u);
            ctx->SetS32(5, (int)((int)ctx->GetS32(3) + 19016));
            sub_003DE540(ctx, ram);
            // The setup through sub_003D6990 and sub_003DE970 runs only when the pass index is
            // above zero, which is only the second pass, with 1 passed in register 6.
            bool cse3 = !(ctx->GetS64(19) <= (long)0L);
            ctx->SetS32(2, 5242880);
            if (cse3)
            {
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(5, (int)((int)ctx->GetS32(2) + 19032));
                ctx->SetU64(31, 4453060u);
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                sub_003D6990(ctx, ram);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 4453072u);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
                sub_003DE970(ctx, ram);
            }

            ctx->SetS32(3, 5242880);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(3) + 19040));
            ctx->SetU64(31, 4453092u);
            // Register 16 is the retry budget for the inner loop, allowing at most 10 calls to
            // sub_003C6858.
            ctx->SetS32(16, (int)10);
            sub_003DE970(ctx, ram);
            // Register 20 keeps index+1 across the calls and is copied back into register 19 at
            // the end of the pass.
            ctx->SetS32(20, (int)((int)ctx->GetS32(19) + 1));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(21, (int)((int)ctx->GetS32(2) + 4528));
            ctx->SetS32(2, 5242880);
            bool cse4;
            bool cse5;
            do
            {
                // Each attempt passes the word at sp, the register 21 address, the address sp+288,
                // a constant-based address, two int.MinValue values and a zero, in registers 6, 4,
                // 5, 7, 8, 9 and 10.
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(21) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(7, (int)((int)ctx->GetS32(2) + 19048));
                ctx->SetS32(8, int.MinValue);
                ctx->SetS32(9, int.MinValue);
                ctx->SetU64(31, 4453144u);
                ctx->SetU64(10, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                sub_003C6858(ctx, ram);
                // A nonzero word at sp+288 leaves the loop at once without spending the budget; a
                // zero costs one attempt. If the word stays zero, the budget runs 10, 9, …, 0, the
                // loop ends after the tenth call and the block below is skipped.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 288u));
                ctx->SetS32(2, (int)((int)ctx->GetS32(16) + -1));
                cse4 = ctx->GetU64(3) != ctx->GetU64(0);
                if (ctx->GetU64(3) == 0x0ul)
                {
                    ctx->SetU64(16, (ulong)ctx->GetU64(2));
                }

                if (cse4) break;
                cse5 = (long)ctx->GetS64(16) > (long)0L;
                // Register 2 is reset here because the decremented budget and the call overwrote
                // it, and the next attempt builds register 7 from it.
                ctx->SetS32(2, 5242880);
            } while (cse5);

            if (cse4)
            {
                // The object at sp+288 is dispatched through the table pointed to by its word at
                // +40. The signed 16-bit value at table+24 is added to the object to form register
                // 4, and the word at table+28 is the CallIndirect target. The pattern repeats
                // twice below, each time reloading the object from sp+288.
                ctx->SetS32(16, (int)((int)ctx->GetS32(29) + 32));
                ctx->SetS32(4, (int)((int)ctx->GetS32(29) + 16));
                ctx->SetU64(31, 4453192u);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                sub_00451158(ctx, ram);
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 288u));
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                // The first indirect call gets the sp+32 buffer and a length of 4.
                ctx->SetS32(6, (int)4);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 40u));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint cse7 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 4453224u);
                ctx->SetS32(4, (int)((int)ctx->GetS32(7) + (int)ctx->GetS32(4)));
                CallIndirect(cse7, ctx, ram);
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 288u));
                ctx->SetS32(5, (int)((int)ctx->GetS32(29) + 36));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 40u));
                // Register 17 becomes (n+1)*4, where n is the word that the pointer at sp+16
                // points to. For n = 2, 12 bytes go to sp+36 in the second indirect call, and the
                // later +4 makes register 17 equal 16, which also counts the 4 bytes at sp+32.
                ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(17, (int)((int)ctx->GetS32(17) + 1));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28u));
                ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                ctx->SetS32(17, (int)((int)((uint)ctx->GetS32(17) << 2)));
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                uint cse8 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 4453276u);
                ctx->SetS32(17, (int)((int)ctx->GetS32(17) + 4));
                CallIndirect(cse8, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 16u));
                // Register 18 gets the word at base+4*n+4, the one just after the n words that
                // follow the count; with n = 2 that is base+12.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)((int)((uint)ctx->GetS32(2) << 2)));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                ctx->SetU64(31, 4453300u);
                ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(2) + 4u));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 4453316u);
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                sub_003BFB58(ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 292u));
                // The result of sub_003BFB58 is stored in slot object+52+4*index, using the
                // address saved at sp+292; pass 0 fills object+52 and pass 1 fills object+56.
                ctx->SetS32(16, (int)((int)((uint)ctx->GetS32(19) << 2)));
                ctx->SetS32(5, (int)((int)ctx->GetS32(29) + 32));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(16, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(16)));
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 4453348u);
                Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                sub_00463750(ctx, ram);
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 288u));
                // The last indirect call gets the stored slot value plus register 17 as its buffer
                // and register 18 minus register 17 as its length; for example, 40 - 16 gives 24.
                ctx->SetS32(6, (int)((int)((int)ctx->GetS32(18) - (int)ctx->GetS32(17))));
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 40u));
                ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(17)));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint cse9 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 4453384u);
                ctx->SetS32(4, (int)((int)ctx->GetS32(7) + (int)ctx->GetS32(4)));
                CallIndirect(cse9, ctx, ram);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(21) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 4453396u);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                sub_003DA0A8(ctx, ram);
            }

            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, 4453408u);
            // The pass index advances, and the loop repeats while it is below 2, so exactly two
            // passes run.
            ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
            sub_003DE730(ctx, ram);
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 4453420u);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            sub_003DE4A8(ctx, ram);
            ctx->SetU64(2, ctx->GetS64(19) < (long)2 ? 1ul : 0ul);
            cse10 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 3 is reloaded because the next pass builds register 5 from it before its
            // first call.
            ctx->SetS32(3, 5242880);
        } while (cse10);

        // Walks the same list again, passing each node's word at +56 to sub_003DE540. It then
        // stores the result of sub_004522B0, called with the object and the sp buffer, into +72 of
        // the node.
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(30) + 40u));
        if (ctx->GetU64(16) == 0x0ul)
        {
            // Register 16 served as the list cursor, so both branches restore it from its save
            // slot.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 448u));
        }
        else
        {
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 56u));
            while (true)
            {
                ctx->SetU64(31, 4453456u);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                sub_003DE540(ctx, ram);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 4453468u);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(30) + (ulong)ctx->GetU64(0)));
                sub_004522B0(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 4453484u);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(16) + 3328u));
                if (ctx->GetU64(16) == 0x0ul)
                {
                    break;
                }

                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 56u));
            }

            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 448u));
        }

        // Restores the remaining saved registers and the return address, releases the 464-byte
        // frame and returns through OnReturn with register 31.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 432u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 464));
        OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
