/*
 * Tests whether the 16-bit value in the low half of register 7 is found for the arguments in
 * registers 4 to 6, returning 1 in register 2 if so and 0 otherwise. It builds a state block on
 * its stack frame with sub_00248B20, takes two indices from it through sub_00248DB8 and
 * sub_00248DC0, and returns 0 at once when bit 4 of a byte chosen by those indices is set.
 * Otherwise it reads a bounds-checked 16-bit entry from a two-level table. An entry equal to the
 * value or to 65531 yields 1, and any other entry starts a walk over a list of items, each checked
 * through two indirect calls. Each state block it builds is passed to sub_00248BE0 with 2 before
 * the method returns.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001CA948(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the method returns before it
        // changes the stack pointer or any register.
        if (RuntimeDispatcher.CheckEntry(0x001CA948u, ctx, ram)) return;
        // Register 29 is the stack pointer; this reserves a 176-byte frame that the epilogue gives
        // back with the matching +176, so every path must reach the end of the method.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 5308416);
        // Registers 16 to 22 hold values across the calls below, so their previous 128-bit
        // contents are saved at offsets 64 to 160 and reloaded just before returning; register 31
        // is saved at offset 48 because each call overwrites it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        // Only the low 16 bits of register 7 are kept in register 19, e.g. 0x12345678 gives
        // 0x5678; every later 16-bit comparison is made against this value.
        ctx->SetU64(19, ctx->GetU64(7) & 65535UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // Registers 20 to 22 keep copies of the first three arguments so they can be passed again
        // to the second sub_00248B20 call.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // The first state block lives at the bottom of the frame (sp+0) and is built with the
        // caller's three arguments shifted into registers 5 to 7.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001CA998UL);
        // Register 2 plus 4294944416 wraps in 32-bit arithmetic, so the address is 22880 bytes
        // below the value set in register 2; the word loaded there is kept in register 18 as a
        // base pointer.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        sub_00248B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001CA9A4UL);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
        sub_00248DB8(ctx, ram);
        // The first index from sub_00248DB8 is kept in register 16 because the sub_00248DC0 call
        // overwrites register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001CA9B0UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        // The first index is scaled by 4 into an array of row pointers found at offset 12, and the
        // second index is then added as a byte offset into that row: index 3 reads the pointer at
        // table+12, and index 5 then picks byte 5 of that row.
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        // Shifting right by 4 and masking with 1 extracts bit 4 of the byte: 0x13 gives 1 and
        // takes the early-exit branch, while 0x0F gives 0.
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        bool branchCond0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!branchCond0)
        {
            ctx->SetU64(31, 0x001CA9E0UL);
            ctx->SetS32(5, 2);
            // With bit 4 set, the state block is handed to sub_00248BE0 with 2 and the result is
            // 0, skipping the table check and the item walk.
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            bool branchCond1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 3 is cleared before each test in this chain, so any failed check (a zero
            // pointer at offset 28, a negative index, or an index not below its limit) leaves
            // entry 0 for the comparison below.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond1)
            {
                ctx->SetU64(31, 0x001CA9FCUL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DB8(ctx, ram);
                bool branchCond2 = ctx->GetS64(2) < 0L;
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchCond2)
                {
                    ctx->SetU64(31, 0x001CAA0CUL);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00248DB8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    // The first index must be below the word at offset 8 and the second below the
                    // word at offset 4, both compared as signed values, so with a limit of 4 only
                    // indices 0 to 3 reach the read.
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(4) ? 1UL : 0UL));
                    bool branchCond3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchCond3)
                    {
                        ctx->SetU64(31, 0x001CAA28UL);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00248DC0(ctx, ram);
                        bool branchCond4 = ctx->GetS64(2) < 0L;
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!branchCond4)
                        {
                            ctx->SetU64(31, 0x001CAA38UL);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00248DC0(ctx, ram);
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL));
                            bool branchCond5 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!branchCond5)
                            {
                                ctx->SetU64(31, 0x001CAA54UL);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x001CAA60UL);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                // This row holds 16-bit entries, so the second index is doubled
                                // into a byte offset: row index 2 and column 3 read the halfword 6
                                // bytes past the row pointer at table+8.
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                            }
                        }
                    }
                }
            }
            ctx->SetU64(3, ctx->GetU64(3) & 65535UL);
            bool branchCond6 = ctx->GetU64(3) == ctx->GetU64(19);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            bool searchObjects = false;
            // An entry equal to the requested value, or equal to 65531, counts as found without
            // any search and sets register 17 to 1; only other entries reach the item walk, with
            // register 17 starting at 0.
            if (!branchCond6)
            {
                ctx->SetU64(2, ctx->GetU64(0) | 65531UL);
                bool branchCond7 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(16, ctx->GetS32(29) + 16);
                searchObjects = branchCond7;
            }
            if (!searchObjects)
            {
                ctx->SetS32(17, 1);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001CAAB4UL);
                // A second state block is built at sp+16 with the original arguments; register 20
                // now holds its address so it can be passed to sub_00248BE0 after the walk.
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00248B20(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001CAAC4UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_00254C50 fills an iterator at sp+32 from the second block; the word at sp+36
                // is the current item, and zero there means no items, which skips the loop.
                sub_00254C50(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                bool branchCond8 = ctx->GetU64(2) == ctx->GetU64(0);
                // An item is examined only when the signed 16-bit field at offset 18 of the
                // structure pointed to by item offset 232 equals 8, held in register 18; register
                // 16 holds the 1 copied into the result on a match.
                ctx->SetS32(18, 8);
                if (!branchCond8)
                {
                    ctx->SetS32(16, 1);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    bool hasNext;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18));
                        if (ctx->GetU64(3) == ctx->GetU64(18))
                        {
                            ctx->SetU64(31, 0x001CAAF0UL);
                            // The object returned by sub_0019ECD0 for the word at item offset 236
                            // starts with a table pointer; the signed 16-bit value at offset 112
                            // of that table is added to the object pointer, and the word at offset
                            // 116 is called with that pointer and 15.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236));
                            sub_0019ECD0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(5, 15);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                            uint branchtarget2 = ctx->GetU32(6);  // For indirect jump computing branch target
                            ctx->SetU64(31, 0x001CAB08UL);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(branchtarget2, ctx, ram);
                            // Shifting left by 16 keeps only the low 16 bits of the returned value
                            // for the zero test, so 0x00010000 counts as false and 0x00000001 as
                            // true.
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                            bool branchCond9 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            if (!branchCond9)
                            {
                                // The second indirect call uses the item itself: the table at item
                                // offset 80 supplies a signed adjustment at offset 8 and a call
                                // target at offset 12.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                                uint branchtarget3 = ctx->GetU32(2);  // For indirect jump computing branch target
                                ctx->SetU64(31, 0x001CAB28UL);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(branchtarget3, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(31, 0x001CAB38UL);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    // A nonzero result goes to sub_001B5578; its result plus 132
                                    // goes with 29 to sub_00215868, and the halfword at the
                                    // address that returns is XORed with the requested value,
                                    // giving zero only when they are equal.
                                    sub_001B5578(ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(2) + 132);
                                    ctx->SetU64(31, 0x001CAB44UL);
                                    ctx->SetS32(5, 29);
                                    sub_00215868(ctx, ram);
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(19));
                                    if (ctx->GetU64(3) == 0UL)
                                    {
                                        // A match sets the result to 1 but does not leave the
                                        // loop; the walk continues through every remaining item.
                                        ctx->SetU64(17, ctx->GetU64(16));
                                    }
                                }
                            }
                        }
                        ctx->SetU64(31, 0x001CAB58UL);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        // sub_00220208 advances the iterator at sp+32; the loop ends when the new
                        // current item at sp+36 is zero, and the reloaded item becomes register 4
                        // for the next pass.
                        sub_00220208(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        hasNext = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    } while (hasNext);
                }
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001CAB70UL);
                ctx->SetS32(5, 2);
                // The second block is passed to sub_00248BE0 only on the search path, since it is
                // built only there.
                sub_00248BE0(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CAB7CUL);
            ctx->SetS32(5, 2);
            // The first block is passed to sub_00248BE0 on every path past the bit-4 check, and
            // register 17 becomes the return value in register 2.
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // The epilogue restores the saved registers and return address from the same offsets and
        // releases the frame before the dispatcher returns to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
