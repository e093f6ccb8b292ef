/*
 * Zeroes a 52-byte block of thirteen word slots in guest memory, refills each slot through a pair
 * of calls, and then makes one indirect call per slot. The method works only on the register file
 * in ctx and on guest RAM. It saves its callee-saved registers on the guest stack and passes 52 to
 * sub_003C03B0, whose returned address becomes the block. The block's address is stored at
 * 0x490000+9232 and read back from there before every indirect call, so that word links the two
 * phases. Registers are restored at the end and control leaves through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// On entry it reads only the stack pointer (register 29) and the return address (register 31).
    /// Every other register it uses is written before it is read.
    /// </summary>
    public static void sub_001BFF68(CpuContext* ctx, byte* ram)
    {
        // 1834856 is 0x1BFF68, this method's own guest address. When CheckEntry returns true, the
        // method returns before touching the stack or memory.
        if (RuntimeDispatcher.CheckEntry(1834856u, ctx, ram))
        {
            return;
        }
        // Opens a 112-byte frame. Registers 16 to 21 are saved as 128-bit values at offsets 16 to
        // 96 and register 31 at offset 0, matching the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0x490000 is the base of the global words used below. Register 20 keeps a copy of it that
        // survives the calls.
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 52 is the argument to sub_003C03B0 and also the size of the block cleared afterwards: 13
        // words at offsets 0 to 48.
        ctx->SetS32(4, 52);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetS32(21, ctx->GetS32(16) + 9232);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to the guest address following each call before the callee runs. Each
        // later SetU64(31, ...) does the same.
        ctx->SetU64(31, 1834916UL);
        // Register 18 is saved across calls, so this word from 0x490000+10392 reaches every
        // indirect call below unchanged as argument 1 (register 5).
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10392u)));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(17) + 4);
        ctx->SetS32(3, 1);
        // Register 3 starts at 1 and the stop value is -1, so this loop clears offsets 4 and 8 and
        // then stops.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            if (ctx->GetU64(3) == ctx->GetU64(4))
            {
                break;
            }
        } while (true);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(17) + 28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
        // Register 3 counts from 5 down to -1, which gives six passes clearing offsets 28 to 48
        // and finishes zeroing all 52 bytes.
        ctx->SetS32(3, 5);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(0));
        ctx->SetS32(4, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            if (ctx->GetU64(3) == ctx->GetU64(4))
            {
                break;
            }
        } while (true);
        // Each of the slots at offsets 0 to 24 goes through the same sequence. Its current value
        // goes to sub_00245F30 in register 4, the slot is zeroed, and the result of sub_00245F08
        // (register 2) is stored there. The zero store comes before sub_00245F08 runs.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(16, ctx->GetS32(17) + 28);
        ctx->SetU64(31, 1835032UL);
        // Register 19 counts the slots at offsets 28 to 48, with register 16 pointing at the
        // current one.
        ctx->SetS32(19, 5);
        sub_00245F30(ctx, ram);
        ctx->SetU64(31, 1835040UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        sub_00245F08(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetU64(31, 1835052UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        sub_00245F30(ctx, ram);
        ctx->SetU64(31, 1835060UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        sub_00245F08(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        ctx->SetU64(31, 1835072UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        sub_00245F30(ctx, ram);
        ctx->SetU64(31, 1835080UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        sub_00245F08(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        ctx->SetU64(31, 1835092UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        sub_00245F30(ctx, ram);
        ctx->SetU64(31, 1835100UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        sub_00245F08(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u)));
        ctx->SetU64(31, 1835112UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
        sub_00245F30(ctx, ram);
        ctx->SetU64(31, 1835120UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
        sub_00245F08(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u)));
        ctx->SetU64(31, 1835132UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
        sub_00245F30(ctx, ram);
        ctx->SetU64(31, 1835140UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(0));
        sub_00245F08(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(31, 1835152UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(2));
        sub_00245F30(ctx, ram);
        ctx->SetU64(31, 1835160UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
        sub_00245F08(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(2));
        do
        {
            // This applies the same pass-old-value, zero, store-result sequence, with register 16
            // advancing 4 bytes per pass.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetU64(31, 1835180UL);
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            sub_00245F30(ctx, ram);
            ctx->SetU64(31, 1835188UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            sub_00245F08(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            // Register 19 is 4 after the first pass and -1 after the sixth, so the loop ends after
            // the slot at offset 48.
            if (ctx->GetS64(19) < 0L)
            {
                break;
            }
        } while (true);
        // Stores the block address in the global word at 0x490000+9232. From here on the block is
        // reloaded from that word, because register 17 is reused as a counter.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(17));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // Each of the seven fixed calls follows one pattern. It loads a slot pointer, reads a
        // table address from that pointer's first word, and takes a signed 16-bit offset at
        // table+16 and a function address at table+20. It then calls that function with pointer
        // plus offset in argument 0, register 18 in argument 1, and a constant in argument 2: 150,
        // 152, 153, 164, 165, 130, 128 for slots 0 to 6.
        ctx->SetS32(6, 150);
        ctx->SetS32(17, 65536);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9232u)));
        // 0x9C0000 is 156 in the upper half. Register 17 holds 1 in its upper half. Both grow by
        // register 19 (65536) in the final loop, so their high halves act as integer counters.
        ctx->SetS32(16, 10223616);
        ctx->SetS32(19, 65536);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint tcw = ctx->GetU32(2);
        ctx->SetU64(31, 1835252UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tcw, ctx, ram);
        // The call overwrote register 4, so the block pointer is read again from the global word
        // before each following slot.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9232u)));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 152);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint tcw2 = ctx->GetU32(2);
        ctx->SetU64(31, 1835288UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tcw2, ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9232u)));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 153);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint tcw3 = ctx->GetU32(2);
        ctx->SetU64(31, 1835324UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tcw3, ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9232u)));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 164);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint tcw4 = ctx->GetU32(2);
        ctx->SetU64(31, 1835360UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tcw4, ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9232u)));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 165);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint tcw5 = ctx->GetU32(2);
        ctx->SetU64(31, 1835396UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tcw5, ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9232u)));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 130);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint tcw6 = ctx->GetU32(2);
        ctx->SetU64(31, 1835432UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tcw6, ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9232u)));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 128);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint tcw7 = ctx->GetU32(2);
        ctx->SetU64(31, 1835468UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tcw7, ctx, ram);
        // Register 4 is the index, starting at 0, for slots 7 to 12 at block offset 28 + 4 *
        // index.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        do
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9232u)));
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
            // Argument 2 is the high half of register 16: 156 on the first pass and 161 on the
            // sixth.
            ctx->SetS32(6, ctx->GetS32(16) >> 16);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(19));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
            uint tcw8 = ctx->GetU32(2);
            ctx->SetU64(31, 1835520UL);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tcw8, ctx, ram);
            // After pass k (counting from 0), register 17 shifted right by 16 gives k+1 as the
            // next index. The loop stops once that reaches 6, so six slots are called.
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(3) >> 16);
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 6L ? 1 : 0));
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(19));
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                break;
            }
        } while (true);
        // Restores registers 16 to 21 and 31 from the frame and pops the 112 bytes. The restored
        // return address is then handed to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
