/*
 * Runs only when register 5, a count, is positive. It reads up to three trailing elements of a
 * global word array and passes each to sub_003A8700; the results go to offsets 92, 88 and 84 of
 * the object in register 4. It then calls sub_0038D6D8 on that object and returns a node. The node
 * is either popped from a global linked list and appended to a bounded global array, or, if the
 * list is empty, obtained from sub_003AD6B8. When the count is zero or less, it only returns a
 * global word. An 80-byte frame keeps registers 16 to 19 and 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Vec128 = System.Runtime.Intrinsics.Vector128;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x0038F5F8
    /// <summary>
    /// 0038F5F8
    /// </summary>
    public static unsafe void sub_0038F5F8(CpuContext* ctx, byte* ram)
    {
    // When CheckEntry returns true, the body is skipped entirely.
    if (RuntimeDispatcher.CheckEntry(0x0038F5F8u, ctx, ram)) return;
    // Opens an 80-byte frame: registers 16 to 19 are saved as 128-bit values at +64 down to +16,
    // and register 31 at +0.
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
    // Register 16 keeps the count and 17 keeps the object across the calls; register 0 reads as
    // zero, so the additions are plain copies.
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
    bool branchFlag_071 = ctx->GetS64(16) > 0L;
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    if (!branchFlag_071)
    {
        ctx->SetS32(3, unchecked((int)0x00530000u));
        int branch_072 = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABECu));
        // branch_072 is always 1, so a count of zero or less returns the word at 0x0052ABEC
        // (0x00530000 + 0xFFFFABEC wrapped).
        if (branch_072 != 0) goto L_0038F760;

    }
    ctx->SetS32(18, unchecked((int)0x00530000u));
    // Register 19 becomes 0x00529958, the same address that register 2 is read from. The word
    // there is the array length, and the word at +8 is the array base.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFF9958u));
    ctx->SetS32(19, ctx->GetS32(18) + -26280);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
    ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) << 2)));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
    ctx->SetU64(31, 0x0038F648u);
    // Reads the element at array + length*4 - 4, the last one; its sub_003A8700 result is stored
    // at object+92.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
    sub_003A8700(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92u, ctx->GetU32(2));
    // Computing count < 3 before the if only matters when the block is skipped. Inside the block,
    // the call replaces register 2, so the test is repeated at the end of the block.
    ctx->SetU64(2, ((ctx->GetS64(16) < 2L) ? 1UL : 0UL));
    bool branchFlag_073 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetU64(2, ((ctx->GetS64(16) < 3L) ? 1UL : 0UL));
    if (!branchFlag_073)
    {
        // Taken when the count is at least 2. Subtracting 1 before scaling reads array[length-2];
        // the result goes to object+88.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFF9958u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) << 2)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(31, 0x0038F674u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
        sub_003A8700(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetU32(2));
        ctx->SetU64(2, ((ctx->GetS64(16) < 3L) ? 1UL : 0UL));
    }
    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
    {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
    }
    else
    {
        // Taken when the count is at least 3; this reads array[length-3] into object+84. A count
        // of 1 fills only +92, a count of 2 fills +92 and +88, and larger counts fill all three
        // offsets.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFF9958u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) << 2)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(31, 0x0038F6A0u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
        sub_003A8700(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84u, ctx->GetU32(2));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
    }
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetS32(5, ctx->GetS32(4) + 68);
    ctx->SetS32(6, ctx->GetS32(4) + 36);
    ctx->SetU64(31, 0x0038F6BCu);
    // sub_0038D6D8 receives the object, object+68, object+36 and the negated word from object+100.
    // Register 7 is loaded on both arms above.
    ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(7));
    sub_0038D6D8(ctx, ram);
    ctx->SetS32(8, unchecked((int)0x004a0000u));
    // The word at 0x004a0000 + 0xFFFFF624 heads a list linked through +12. When it is zero, the
    // code skips to the allocation path.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u));
    bool branchFlag_074 = ctx->GetU64(5) == ctx->GetU64(0);
    ctx->SetS32(3, unchecked((int)0x004a0000u));
    if (!branchFlag_074)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
        ctx->SetU64(7, ctx->GetU64(2) | 4ul);
        // The node is unlinked and gets bit value 4 set in its first word before the array check,
        // so it leaves the list on either branch.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The record holds a limit at +0, a count at +4 and an array at +8. Register 2 becomes 1
        // only when count < limit, compared as signed.
        ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        }
        else
        {
            // When the array is full, -5 clears bit value 4 again and the node is not appended.
            ctx->SetS32(2, -5);
            ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
            int branch_075 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (branch_075 != 0) goto L_0038F840;

        }
        // Stores the node at array + count*4 and writes back count+1; for example, a count of 0
        // stores at array + 0 and the count becomes 1.
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(4) << 2)));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
L_0038F840:
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        int branch_076 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
        if (branch_076 != 0) goto L_0038F760;
    }
    // The fallback calls sub_003AD6B8 with the word at 0x00529918 and 16, then sub_003ACB48 with
    // that result and 7. It then zeroes +12, stores 0x004F9570 at +8 and returns the result.
    ctx->SetS32(2, unchecked((int)0x00530000u));
    ctx->SetS32(5, 16);
    ctx->SetU64(31, 0x0038F738u);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
    sub_003AD6B8(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, 7);
    ctx->SetU64(31, 0x0038F748u);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003ACB48(ctx, ram);
    ctx->SetS32(3, unchecked((int)0x00500000u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
    ctx->SetS32(3, ctx->GetS32(3) + -27280);
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
L_0038F760:
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
