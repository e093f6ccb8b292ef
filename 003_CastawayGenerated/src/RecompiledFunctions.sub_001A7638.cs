/*
 * Sets up a structure whose address arrives in register 4. It saves callee-saved registers in a
 * 224-byte frame, calls helpers on sub-blocks, and runs a 12-step loop over 64-byte entries from
 * offset 540. It then zeroes or seeds many fields and links the structure to the record passed in
 * register 5 at offset 200. Two global words based at 0x490000 decide whether sub_001DDAC0 and
 * sub_001EC820 run. The structure's address is returned in register 2 after the saved registers
 * are restored.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// <para>Recompiled function at <c>0x001A7638</c></para>
    /// <para>Frame: 224 bytes</para>
    /// <para>Prologue: Saves $ra, $16–$22</para>
    /// <para>Leaf: No</para>
    /// <para>Stack: Allocates frame, saves callee-saved registers</para>
    /// </summary>
    public static void sub_001A7638(CpuContext* ctx, byte* ram)
    {
        // 1734200 is 0x1A7638, this function's own address; when the dispatcher reports the entry
        // handled, the body is skipped before any frame is set up.
        if (RuntimeDispatcher.CheckEntry(1734200u, ctx, ram)) return;
        // Register 29 is the stack pointer; the saved registers occupy offsets 96 to 208 of the
        // 224-byte frame, and each slot is read back before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        // Registers 17 and 21 keep the two arguments because the argument registers are
        // overwritten by the calls below; register 17 is the base for every field offset that
        // follows.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        // Register 19 stays at base+540 as the start of the entry area, while register 16 becomes
        // the pointer that walks it.
        ctx->SetS32(19, ctx->GetS32(17) + 540);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0)); // move
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // Register 31 gets the address just after the call, as a MIPS jal would, so the callee has
        // a return address.
        ctx->SetU64(31, 1734260u); // jal
        // Loop counter for the entry loop: it starts at 11 and the loop ends when it reaches -1,
        // which gives 12 iterations.
        ctx->SetS32(18, 11);
        sub_0020EF58(ctx, ram); // jal_inline
        // 0x490000 is held in register 22 across calls as the base for the global words at offsets
        // 8964, 9372 and 9376.
        ctx->SetS32(22, 4784128);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(4, ctx->GetS32(17) + 316);
        // 0x4B0000 + 30240 gives 0x4B7620, which is stored at base+80.
        ctx->SetS32(2, ctx->GetS32(2) + 30240);
        ctx->SetS32(20, -1);
        ctx->SetU64(31, 1734288u); // jal
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetU32(2));
        sub_0024FFA8(ctx, ram); // jal_inline
        ctx->SetS32(2, ctx->GetS32(17) + 512);
        // Zeroes three words at base+512, +516 and +520, reached through register 2 = base+512.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 512u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
            ctx->SetU64(31, 1734316u); // jal
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            sub_0024D338(ctx, ram); // jal_inline
            // The counter drops before the test, so sub_0024D338 is called for the entries at
            // base+540, +604, and so on up to base+1244 (540 + 11*64). The loop exits after the
            // call that takes the counter from 0 to -1.
            bool _cond_32715001 = !((ctx->GetU64(18) == ctx->GetU64(20)));
            // The pointer advances after the call, so each call receives the current entry.
            ctx->SetS32(16, ctx->GetS32(16) + 64);
            if (!_cond_32715001) break;
        }
        ctx->SetS32(2, 1);
        // Offsets from register 19 land at base+1312, base+1316 (the byte 1) and base+1308.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 772u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 776u, (byte)(ctx->GetU32(2)));
        ctx->SetS32(16, ctx->GetS32(17) + 1340);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 768u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(17) + 1320);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1320u, ctx->GetU32(0));
        // Arguments for sub_0047C480 are base+1340, zero and 8.
        ctx->SetS32(6, 8);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        ctx->SetU64(31, 1734380u); // jal
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        sub_0047C480(ctx, ram); // jal_inline
        // After the call, both base+1340 and base+1344 are set to base+1340, so the pair points at
        // itself.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1340u, ctx->GetU32(16));
        ctx->SetS32(2, ctx->GetS32(17) + 1436);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(16));
        ctx->SetS32(3, ctx->GetS32(17) + 1452);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1436u, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(17) + 1488);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 316);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1452u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1488u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
        // The structure stores its own address at base+4, and the record from register 5 receives
        // that address at offset 200.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 200u, ctx->GetU32(17));
        ctx->SetU64(31, 1734460u); // jal
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1424u, ctx->GetU32(0));
        // The call receives base+316, the block earlier passed to sub_0024FFA8, with the base
        // itself as the second argument.
        sub_00250040(ctx, ram); // jal_inline
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 532u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 1352);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 528u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 536u, ctx->GetU32(0));
        ctx->SetU64(31, 1734488u); // jal
        ctx->SetS32(6, 72);
        // The same helper is called again, now with base+1352, zero and 72.
        sub_0047C480(ctx, ram); // jal_inline
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8964u));
        ctx->SetU64(3, ctx->GetU64(0) | 65531ul);
        // 65531 (0xFFFB) is written as a halfword at base+1508, while the neighbouring fields are
        // zeroed.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1508u, (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1520u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1428u, (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1432u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1336u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1504u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1512u, ctx->GetU32(0));
        bool _cond_b4535701 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1516u, ctx->GetU32(0));
        // sub_001DDAC0 runs only when the global word at 0x490000+8964 was zero.
        if (!_cond_b4535701)
        {
            ctx->SetU64(31, 1734540u); // jal
            sub_001DDAC0(ctx, ram); // jal_inline
        }
        // The global is read again after the optional call instead of reusing the first value,
        // then used as a pointer whose word at offset 16 is tested.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8964u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        bool _cond_fa54f501 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 2 is set to the base before the branch, so the structure's address is the
        // return value on both paths.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // move
        if (!_cond_fa54f501)
        {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, 4784128);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9372u));
            ctx->SetU64(31, 1734576u); // jal
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9376u));
            // The arguments are the global pointer in register 4 and the global words at
            // 0x490000+9372 and +9376.
            sub_001EC820(ctx, ram); // jal_inline
            // Register 2 is reset to the base because the branch reused it as the 0x490000 address
            // base.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // move
        }
        // Registers 16 to 22 and the return address come back from the same slots the prologue
        // wrote.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Control returns through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
