/*
 * Both routines treat the structure passed in register 4 as a stack of object pointers, with the
 * count in its first word and the array pointer at offset 8; they also read words at offsets 4 and
 * 8 of the structure in register 5 and pass them to sub_00367D80 along with a stack buffer.
 * sub_0036D748 inspects the top two entries and tests the first stack word, which it expects that
 * call to have filled. If the word is nonzero, it builds an object through sub_003A8700 and
 * sub_00367848; if it is zero, it reads an object pointer from a fixed global word. It then calls
 * the function at table offset 20 on each of the top two entries, lowers the count by two, pushes
 * the chosen object and calls its table offset 12 function. sub_0036D998 works the same way on
 * three entries, calls sub_00365690 when the word is nonzero, and pushes nothing.
 */
#nullable disable warnings
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x0036d748
    /// PS2 MIPS translation
    /// </summary>
    public static unsafe void sub_0036D748(CpuContext* ctx, byte* ram)
    {
        // The guard is keyed by this routine's own address, 0x0036D748. When CheckEntry returns
        // true, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(3594056u, ctx, ram))
            return;

    // Opens a 144-byte frame. The save slots are at offsets 16 to 128, and the bottom 16 bytes,
    // starting at the stack pointer, serve as the buffer whose address goes to sub_00367D80 in
    // register 7.
    ctx->SetS32(29, ctx->GetS32(29) + -144);

    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
    // Adding register 0, which always reads as zero, is a plain register copy. Here it points
    // register 7 at the frame's scratch buffer.
    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
    Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
    // With count n and array B, register 2 becomes B+4(n-1) and register 3 becomes B+4n.
    // Subtracting 4 then reads entries n-2 and n-1; for example, with n=5 this reads B+12 and
    // B+16.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
    ctx->SetS32(2, ctx->GetS32(3) + -1);
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 4u)));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
    // The return address is set before the last argument load, matching the order of the original
    // call sequence. Register 18 keeps the top entry across the call.
    ctx->SetU64(31, 0x0036d7a8uL);   // return address
    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) - 4u)));
    // Called with register 4 = word at register-5 structure +4, register 5 = word at +8, register
    // 6 = entry n-2, and register 7 = frame buffer.
    sub_00367D80(ctx, ram);
    // The first word of the buffer picks the path: nonzero builds a new object, zero takes the
    // global one.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    bool br0 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    if (br0)
    {
        ctx->SetU64(31, 0x0036d7bcuL);
        ctx->SetS32(20, 2);
        // Takes the saved top entry in register 4. The value it returns in register 2 is then
        // scaled by 4 to index a word table.
        sub_003A8700(ctx, ram);
        ctx->SetS32(21, unchecked((int)0x004e0000u));
        ctx->SetS32(3, unchecked((int)0x004a0000u));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + -8288);
        ctx->SetS32(9, 5439488);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(9, ctx->GetS32(9) + -21480);
        // The word loaded from that table is itself scaled by 4 and added to a second base, giving
        // register 7 for the next call.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        ctx->SetS32(8, 1);
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(9));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(9, 1);
        ctx->SetU64(31, 0x0036d804uL);
        ctx->SetS32(22, unchecked((int)0x004e0000u));
        // Arguments: register 4 = stack structure, register 5 = buffer word, register 6 = word at
        // register-5 structure +8, register 7 = derived table address, registers 8 and 9 = 1,
        // register 10 = 0. The result is kept in register 18 as the object to push.
        sub_00367848(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The count is read again after the calls because callees may have changed it. When fewer
        // than two entries remain, the loop is skipped and nothing is removed.
        ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1UL : 0UL);
        bool br1 = ctx->GetU64(2) != ctx->GetU64(0);
        if (br1)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            // Register 17 now counts iterations from 1; the register-5 pointer it held is no
            // longer needed.
            ctx->SetS32(17, 1);
            ctx->SetS32(19, unchecked((int)0x004e0000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool loop0;
            do
            {
                ctx->SetS32(5, ctx->GetS32(19) + -6224);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
                ctx->SetS32(6, ctx->GetS32(21) + -6424);
                // Indexing by count minus iteration reads the current top entry first, then the
                // one below it, using the most recently re-read count.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
                // The signed 16-bit word at table offset 16 is added to the entry pointer before
                // the call. The function address at offset 20 is the call target, and the third
                // argument is 180.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                uint target0 = ctx->GetU32(8);
                ctx->SetU64(31, 0x0036d860uL);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                // The loop continues while register 20 (2) is not less than the iteration number,
                // so it runs exactly twice.
                ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(17) ? 1UL : 0UL);
                loop0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            while (loop0);
            // Uses the count re-read after the last call, so two is subtracted from whatever value
            // the callees left.
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // The push stores the new object at index count and then writes back count+1, so it
        // becomes the top entry.
        ctx->SetS32(5, ctx->GetS32(22) + -6480);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
        ctx->SetS32(6, ctx->GetS32(21) + -6424);
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(7, 138);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
        // Same dispatch pattern as in the loop, but using table offsets 8 and 12 on the pushed
        // object, with a third argument of 138.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
        uint target1 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0036d8b0uL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        // Register 16 is restored here in each branch; the remaining saved registers are restored
        // after the branches join.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
    }
    else
    {
        // In this path no sub_003A8700 or sub_00367848 call is made, so only the pop loop and the
        // push follow.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(20, 2);
        ctx->SetS32(21, unchecked((int)0x004e0000u));
        ctx->SetS32(22, unchecked((int)0x004e0000u));
        ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1UL : 0UL);
        bool br2 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(18, unchecked((int)0x00530000u));
        if (!br2)
        {
            ctx->SetS32(17, 1);
            ctx->SetS32(19, unchecked((int)0x004e0000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool loop1;
            do
            {
                ctx->SetS32(5, ctx->GetS32(19) + -6224);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
                ctx->SetS32(6, ctx->GetS32(21) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                uint target2 = ctx->GetU32(8);
                ctx->SetU64(31, 0x0036d918uL);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(17) ? 1UL : 0UL);
                loop1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            while (loop1);
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(22) + -6480);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
        ctx->SetS32(6, ctx->GetS32(21) + -6424);
        // The pushed object is the word at a fixed address computed from register 18, not a newly
        // built one.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) - 21524u)));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
        ctx->SetS32(7, 138);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
        uint target3 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0036d96cuL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
    }
    // Restores the callee-saved registers 17–22 and the return address from the same offsets used
    // at entry, then releases the 144 bytes.
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
    ctx->SetS32(29, ctx->GetS32(29) + 144);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x0036d998
    /// PS2 MIPS translation
    /// </summary>
    public static unsafe void sub_0036D998(CpuContext* ctx, byte* ram)
    {
        // The guard is keyed by this routine's address, 0x0036D998.
        if (RuntimeDispatcher.CheckEntry(3594648u, ctx, ram))
            return;

    // Opens a 112-byte frame. Its lowest 16 bytes again form the buffer passed in register 7.
    ctx->SetS32(29, ctx->GetS32(29) + -112);

    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(20));
    Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
    // With count n, registers 3, 8 and 2 point just past entries n-3, n-2 and n-1. For n=4 and
    // base B, the entries read are at B+4, B+8 and B+12.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
    ctx->SetS32(3, ctx->GetS32(2) + -2);
    ctx->SetS32(8, ctx->GetS32(2) + -1);
    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
    ctx->SetS32(8, (int)(ctx->GetU32(8) << 2));
    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(4));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) - 4u)));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
    // Entry n-2 is kept in register 16 for sub_003A8700, and entry n-1 in register 19 for
    // sub_00365690.
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) - 4u)));
    ctx->SetU64(31, 0x0036da00uL);
    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 4u)));
    // Same argument layout as in sub_0036D748, but the third argument is entry n-3.
    sub_00367D80(ctx, ram);
    ctx->SetU64(31, 0x0036da08uL);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    // Runs regardless of the buffer word. Its register 2 result is copied to register 3 for the
    // table lookup below.
    sub_003A8700(ctx, ram);
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    // Only a nonzero first buffer word leads to the sub_00365690 call.
    bool br0 = ctx->GetU64(5) != ctx->GetU64(0);
    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
    if (br0)
    {
        ctx->SetS32(2, unchecked((int)0x004a0000u));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + -8288);
        ctx->SetS32(9, 5439488);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(9, ctx->GetS32(9) + -21480);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 2));
        ctx->SetS32(10, 1);
        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(9));
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0036da54uL);
        ctx->SetS32(9, 1);
        // Arguments mirror the sub_00367848 call, with register 8 = entry n-1 and registers 9–11 =
        // 1, 1, 0. Its result is not used.
        sub_00365690(ctx, ram);
    }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    // The count is re-read after the calls. With fewer than three entries, nothing is removed.
    ctx->SetU64(2, ctx->GetS64(2) < 3L ? 1UL : 0UL);
    bool br1 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(20, 3);
    if (!br1)
    {
        ctx->SetS32(16, 1);
        ctx->SetS32(19, unchecked((int)0x004e0000u));
        ctx->SetS32(18, unchecked((int)0x004e0000u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool loop0;
        do
        {
            ctx->SetS32(5, ctx->GetS32(19) + -6224);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
            ctx->SetS32(6, ctx->GetS32(18) + -6424);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
            ctx->SetS32(7, 180);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
            uint target = ctx->GetU32(8);
            ctx->SetU64(31, 0x0036dab0uL);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // Register 20 holds 3, so the loop invokes the offset-20 function on the top three
            // entries in turn.
            ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(16) ? 1UL : 0UL);
            loop0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        while (loop0);
        // Three is taken off the count re-read after the last call. No entry is pushed in this
        // routine.
        ctx->SetS32(2, ctx->GetS32(2) + -3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
    }
    // Restores the saved registers from the offsets used at entry, including register 16 at offset
    // 96, and releases the 112-byte frame before returning through OnReturn.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
    ctx->SetS32(29, ctx->GetS32(29) + 112);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
