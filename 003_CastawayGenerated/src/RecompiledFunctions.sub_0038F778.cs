/*
 * Runs its main work only for a positive register 5. It takes the last element of a global word
 * array, passes it to sub_003A8700 and stores the result at offset 76 of the object in register 4.
 * It then calls sub_0038D6D8 on that object. Register 2 returns a node, either popped from a
 * global list and appended to a bounded global array, or, for an empty list, obtained from
 * sub_003AD6B8 and set up by sub_003ACB48. A 32-byte frame keeps registers 16 and 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Vec128 = System.Runtime.Intrinsics.Vector128;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x0038F778
    /// <summary>
    /// 0038F778
    /// </summary>
    public static unsafe void sub_0038F778(CpuContext* ctx, byte* ram)
    {
    // When CheckEntry returns true, nothing else runs.
    if (RuntimeDispatcher.CheckEntry(0x0038F778u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Register 4 is copied into 16 so the object survives the calls. Register 5 is compared as a
    // signed 64-bit value.
    bool branchFlag_077 = ctx->GetS64(5) > 0L;
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    if (!branchFlag_077)
    {
        ctx->SetS32(3, unchecked((int)0x00530000u));
        int branch_078 = 1;
        // For a register 5 of zero or less, the function returns the word at 0x0052ABEC;
        // branch_078 is always 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABECu));
        if (branch_078 != 0) goto L_0038F78C;

    }
    ctx->SetS32(2, unchecked((int)0x00530000u));
    // The count and the array base at +8 share the base address 0x00529958 (0x00530000 - 26280).
    // Reading at array + count*4 - 4 gives the last element; for example, a count of 1 reads array
    // + 0.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958u));
    ctx->SetS32(2, ctx->GetS32(2) + -26280);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
    ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) << 2)));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    ctx->SetU64(31, 0x0038F7B8u);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
    sub_003A8700(ctx, ram);
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, ctx->GetS32(4) + 68);
    // The result is stored at object+76. sub_0038D6D8 gets the object, object+68, object+36 and
    // minus the word at object+100.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(2));
    ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(7));
    ctx->SetU64(31, 0x0038F7D4u);
    ctx->SetS32(6, ctx->GetS32(4) + 36);
    sub_0038D6D8(ctx, ram);
    ctx->SetS32(8, unchecked((int)0x004a0000u));
    // A zero list head at 0x004a0000 + 0xFFFFF624 sends control to the allocation path.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u));
    bool branchFlag_079 = ctx->GetU64(5) == ctx->GetU64(0);
    ctx->SetS32(3, unchecked((int)0x004a0000u));
    if (!branchFlag_079)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
        ctx->SetU64(7, ctx->GetU64(2) | 4ul);
        // The node is unlinked by taking its +12 pointer as the new head, and bit value 4 is set
        // in its first word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The record holds a limit at +0, a count at +4 and an array at +8. Only count < limit
        // allows an append.
        ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        }
        else
        {
            // When the array is full, -5 clears bit value 4 again and the node stays out of the
            // array.
            ctx->SetS32(2, -5);
            ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
            int branch_080 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (branch_080 != 0) goto L_0038F8F4;
        }
        // Appends at array + count*4 and stores count+1.
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(4) << 2)));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
L_0038F8F4:
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        int branch_081 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
        if (branch_081 != 0) goto L_0038F78C;

    }
    // With no free node, the code takes the result of sub_003AD6B8 (word at 0x00529918, 16),
    // passes it to sub_003ACB48 with 7, zeroes +12, writes 0x004F9570 to +8 and returns it.
    ctx->SetS32(2, unchecked((int)0x00530000u));
    ctx->SetS32(5, 16);
    ctx->SetU64(31, 0x0038F850u);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
    sub_003AD6B8(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, 7);
    ctx->SetU64(31, 0x0038F860u);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003ACB48(ctx, ram);
    ctx->SetS32(3, unchecked((int)0x00500000u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
    ctx->SetS32(3, ctx->GetS32(3) + -27280);
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
L_0038F78C:
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
