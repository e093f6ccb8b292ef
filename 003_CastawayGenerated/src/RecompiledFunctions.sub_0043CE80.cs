/*
 * Reads a count and then that many 80-byte records through one indirectly called read routine,
 * with register 29 as the stack pointer and register 31 as the return address. Before every call,
 * the target and a signed 16-bit offset are fetched again from the table that register 17's
 * structure points to at offset 40. The offset is added to register 17 to form the first argument,
 * register 5 names the destination and register 6 the byte count. Between the count and the
 * records, sub_0044C1D0 is called.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static unsafe void sub_0043CE80(CpuContext* ctx, byte* ram)
        {
            // Returns at once when the dispatcher's entry check reports true, before the frame is
            // touched.
            if (RuntimeDispatcher.CheckEntry(0x43CE80U, ctx, ram)) { return; }
            // 96-byte frame: offset 0 holds the count, 16 the saved return address, and 32, 48, 64
            // and 80 the saved 128-bit registers 19, 18, 17 and 16.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(6, 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
            // Adding register 0 copies the value, so the second and first arguments survive in
            // registers 17 and 18 after registers 4 and 5 are overwritten.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
            // The first read, of 4 bytes, stores the count in the slot at offset 0.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
            // Register 19 is the record index, starting at 0.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
            uint target = ctx->GetU32(2);
            // Each call first sets register 31 to the address of the instruction after it.
            ctx->SetU64(31, 0x0043CEC0UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0043CED0UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Called with register 18's structure, the count just read, and zero.
            sub_0044C1D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // A count of zero or below skips the loop, so no records are read.
            bool countNotPositive = (ctx->GetS64(2) <= 0L);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            if (!countNotPositive) {
                ctx->SetS32(16, 80);
                bool moreItems;
                do {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
                    // The index, taken before its increment, times 80 gives the record's byte
                    // offset. For example, index 2 gives 160, so the record spans base+160 to
                    // base+239. LO and HI receive the product's low and high halves.
                    long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(16);
                    ctx->LO = (ulong)((int)product);
                    ctx->HI = (ulong)((int)(product >> 32));
                    ctx->SetS32(16, (int)product);
                    // The record base is the word at register 18, reread before each of the five
                    // calls.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U));
                    // The first read of each record fills its leading 64 bytes.
                    ctx->SetS32(6, 64);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
                    // The increment comes after the multiply, so the test at the bottom checks the
                    // next index.
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    uint firstTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043CF08UL);
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(16));
                    RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                    // The next four calls each read 4 bytes into record offsets 64, 68, 72 and 76,
                    // which completes the 80 bytes. For index 2 these land at base+224, 228, 232
                    // and 236.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    uint secondTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043CF2CUL);
                    ctx->SetS32(5, ctx->GetS32(5) + 64);
                    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    uint thirdTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043CF50UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 68);
                    RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    uint fourthTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043CF74UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 72);
                    RuntimeDispatcher.CallIndirect(fourthTarget, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    uint fifthTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043CF98UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 76);
                    RuntimeDispatcher.CallIndirect(fifthTarget, ctx, ram);
                    // The count is reloaded from the stack, and the loop continues while the
                    // incremented index is below it in a signed comparison.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(3, (ulong)((ctx->GetS64(19) < ctx->GetS64(3)) ? 1 : 0));
                    moreItems = (ctx->GetU64(3) != ctx->GetU64(0));
                    ctx->SetS32(16, 80);
                } while (moreItems);
                // Register 16 was scratch in the loop, so its saved value is loaded again.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            }
            // Restores the saved registers and return address, releases the frame and passes the
            // return address to the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
