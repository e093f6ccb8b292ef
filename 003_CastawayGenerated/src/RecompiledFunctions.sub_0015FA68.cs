/*
 * Clears state tied to an object whose address arrives in register 4. It sets a byte flag for the
 * object's index. If the value at offset 20 of the object's 32-byte table entry is not -1, it
 * passes that value to two calls and then sets it to -1. It then empties a begin/end range in the
 * entry and three more in the object. Guest registers live in CpuContext by number, and guest
 * memory is reached through Ps2Memory on ram. Calls to other sub_ functions take arguments in
 * registers 4 to 6 and return a value in register 2.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function at 0015FA68
    public static void sub_0015FA68(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before the frame is
        // allocated, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x15FA68u, ctx, ram)) return;
        // Register 29 acts as the stack pointer. This opens a 112-byte frame: six 16-byte saves at
        // offsets 96 down to 16 and the 8-byte save of register 31 at offset 0 use 104 bytes, all
        // read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // The object address is kept in register 17, which is saved above and restored at the end,
        // so it is still valid after the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetS32(18, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8160)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // Stores 1 into the byte at array base + index + 368, where the index is the word at
        // object offset 0.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 368, (byte)(ctx->GetU32(5)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 5));
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
        ctx->SetS32(2, 4849664);
        if (!((ctx->GetU64(3) == ctx->GetU64(18)) ? true : false)) { ctx->SetU64(31, 0x15FAD4ul);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664)));
        sub_004111C0(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
        ctx->SetU64(31, 0x15FAE0ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00462E08(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(18));
         }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
        ctx->SetU64(2, ((ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL));
        ctx->SetS32(5, ctx->GetS32(3) - ctx->GetS32(4));
        ctx->SetS32(19, ctx->GetS32(17) + 100);
        ctx->SetS32(18, ctx->GetS32(17) + 244);
        ctx->SetS32(20, ctx->GetS32(17) + 260);
        if (!((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false)) { ctx->SetS32(4, ctx->GetS32(4) + 12);
        do
        {
            ctx->SetU64(2, ((ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL));
            ctx->SetS32(4, ctx->GetS32(4) + 12);
        }
        while (!((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false)); }
        ctx->SetS32(2, 5308416);
        ctx->SetS32(21, ctx->GetS32(17) + 280);
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
        // The large offset wraps in 32-bit addition, so this reads the word 22864 bytes below
        // 5308416. The word goes to object+140 and, when non-zero, is passed with 3 to
        // sub_0034E4E0.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944432u)));
        // Writing the start into entry+4 empties the range: a start of 0x1000 and an end of 0x1030
        // give a length of 0x30 and a new end of 0x1000.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(4));
        if (!((ctx->GetU64(4) == ctx->GetU64(0)) ? true : false)) { ctx->SetU64(31, 0x15FB4Cul);
        ctx->SetS32(5, 3);
        sub_0034E4E0(ctx, ram);
         }
        // -1082130432 is the IEEE 754 single-precision bit pattern of -1.0, moved through FPU
        // register 0 and stored at object+228.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(31, 0x15FB5Cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228, ctx->GetFpuBits(0));
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 4915200);
        // The result of sub_002800F0 goes to sub_00280418 along with object+100 and 4915200 +
        // 1256.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x15FB70ul);
        ctx->SetS32(6, ctx->GetS32(6) + 1256);
        sub_00280418(ctx, ram);
        // Object+244 holds a begin word and an end word. Begin goes into register 19 and the old
        // end into register 16, both kept across the call.
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244)));
        ctx->SetS32(2, 4784128);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Clears the word at 4784128 + 8288 before sub_00463750 is called with begin, end and 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8288, ctx->GetU32(0));
        ctx->SetU64(31, 0x15FB90ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
        // Both branches end with the pair's current end, read after the call, in register 2.
        if (((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false)) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
         }
        else { ctx->SetS32(3, ctx->GetS32(3) + 4);
        do
        {
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        }
        while (!((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4))); }
        // The new end is the re-read end minus (old end - begin). If the call left the end
        // unchanged, this equals begin: begin 0x2000 and end 0x2010 give 0x2000.
        ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(19));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
        // Repeats the same sequence for the pair at object+260, addressed through register 20.
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260)));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x15FBE8ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
        if (((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false)) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
         }
        else { ctx->SetS32(3, ctx->GetS32(3) + 4);
        do
        {
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        }
        while (!((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4))); }
        ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(18));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
        // Repeats it again for the pair at object+280, addressed through register 21.
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280)));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x15FC40ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
        if (((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false)) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4)));
         }
        else { ctx->SetS32(3, ctx->GetS32(3) + 4);
        do
        {
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        }
        while (!((ctx->GetU64(2) == ctx->GetU64(0)) ? true : false));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4))); }
        ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(18));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(2));
        // Clears object+240 and object+276 while the saved registers are reloaded from the offsets
        // used on entry.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 240, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 276, ctx->GetU32(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Frees the frame and hands the restored return address in register 31 to OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
