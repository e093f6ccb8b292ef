/*
 * Runs its main work only when register 5 is positive. It reads the last element of a global word
 * array and passes it to sub_003A8700, stores the result at offset 84 of the object in register 4,
 * and then calls sub_0038D6D8 on that object. It then returns a node in register 2. The node is
 * either popped from a global linked list and appended to a bounded global array, or, when the
 * list is empty, obtained from sub_003AD6B8 and set up by sub_003ACB48. When register 5 is zero or
 * negative, it only returns a global word.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Vec128 = System.Runtime.Intrinsics.Vector128;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x0038F4E8
    /// <summary>
    /// 0038F4E8
    /// </summary>
    public static unsafe void sub_0038F4E8(CpuContext* ctx, byte* ram)
    {
    // When CheckEntry returns true, the whole body is skipped, including the frame setup.
    if (RuntimeDispatcher.CheckEntry(0x0038F4E8u, ctx, ram)) return;
    // Opens a 32-byte frame. Register 16 is saved as 128 bits at +16 and register 31 at +0; both
    // are restored in the epilogue.
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Register 5 is tested as a signed 64-bit value. Register 4 is copied into 16 (adding register
    // 0, which reads as zero) so the object survives the calls below.
    bool branchFlag_066 = ctx->GetS64(5) > 0L;
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    if (!branchFlag_066)
    {
        ctx->SetS32(3, unchecked((int)0x00530000u));
        int branch_067 = 1;
        // For a register 5 of zero or less, the result is the word at 0x00530000 + 0xFFFFABEC,
        // which wraps to 0x0052ABEC. branch_067 is fixed at 1, so the jump to the epilogue is
        // always taken.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABECu));
        if (branch_067 != 0) goto L_0038F4F4;

    }
    ctx->SetS32(2, unchecked((int)0x00530000u));
    // Adding 0xFFFF9958 and subtracting 26280 both give 0x00529958, so this reads a count at that
    // base and an array pointer at base + 8. The read at array + count*4 - 4 takes the last
    // element; for example, a count of 3 reads array + 8.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958u));
    ctx->SetS32(2, ctx->GetS32(2) + -26280);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
    ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) << 2)));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    ctx->SetU64(31, 0x0038F528u);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
    sub_003A8700(ctx, ram);
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, ctx->GetS32(4) + 68);
    // The result of sub_003A8700 goes to offset 84. sub_0038D6D8 receives the object, object+68,
    // object+36 and the negated word from object+100.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(2));
    ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(7));
    ctx->SetU64(31, 0x0038F544u);
    ctx->SetS32(6, ctx->GetS32(4) + 36);
    sub_0038D6D8(ctx, ram);
    ctx->SetS32(8, unchecked((int)0x004a0000u));
    // The word at 0x004a0000 + 0xFFFFF624 is the head of a list linked through +12. A zero head
    // skips to the allocation path.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u));
    bool branchFlag_068 = ctx->GetU64(5) == ctx->GetU64(0);
    ctx->SetS32(3, unchecked((int)0x004a0000u));
    if (!branchFlag_068)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
        ctx->SetU64(7, ctx->GetU64(2) | 4ul);
        // The head becomes the node's next pointer and bit value 4 is set in the node's first
        // word, so the node leaves the list on both branches below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The record read here holds a limit at +0, a count at +4 and an array at +8. Register 2
        // becomes 1 only when count < limit.
        ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        }
        else
        {
            // When the array is full, masking with -5 clears bit value 4 again, and the node is
            // not stored in the array.
            ctx->SetS32(2, -5);
            ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
            int branch_069 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            if (branch_069 != 0) goto L_0038F668;

        }
        // Appends the node at array + count*4 and writes back count+1; for example, a count of 2
        // stores at array + 8.
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(4) << 2)));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
L_0038F668:
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        int branch_070 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
        if (branch_070 != 0) goto L_0038F4F4;

    }
    // With an empty list, sub_003AD6B8 gets the word at 0x00529918 and 16. Its result then gets
    // sub_003ACB48 with 7, zero at +12 and 0x004F9570 at +8, and is returned.
    ctx->SetS32(2, unchecked((int)0x00530000u));
    ctx->SetS32(5, 16);
    ctx->SetU64(31, 0x0038F5C0u);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
    sub_003AD6B8(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, 7);
    ctx->SetU64(31, 0x0038F5D0u);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003ACB48(ctx, ram);
    ctx->SetS32(3, unchecked((int)0x00500000u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
    ctx->SetS32(3, ctx->GetS32(3) + -27280);
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
L_0038F4F4:
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
