/*
 * Fills a per-entry 3-D grid on the object whose address arrives in register 4. It reads three
 * dimensions at offsets 132, 136 and 140 and an entry count at 144, then calls sub_00101750 with
 * the address of the slot at offset 160. Next it calls sub_00101548 once per 12-byte entry of the
 * array held in that slot. Finally it visits every cell of every entry, lets sub_003CA460 fill a
 * 12-byte stack buffer for it, and copies that buffer into the cell. Registers 16–23, 30 and 31
 * are saved in a 208-byte frame and restored before OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;
using Vec = System.Runtime.Intrinsics.Vector128<ulong>;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003CA090(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry address itself, the whole body, prologue included,
        // is skipped, so no frame is built or torn down.
        if (RuntimeDispatcher.CheckEntry(0x003CA090u, ctx, ram))
        {
            return;
        }

        // Signed 32-bit multiply: the low word goes to LO and rd, the high word to HI, each
        // sign-extended by the int casts. For example, 70000 * 70000 = 4,900,000,000 leaves
        // 605,032,704 in rd and 1 in HI.
        static void Multiply(CpuContext* c, int rd, int rs, int rt)
        {
            long product = (long)c->GetS32(rs) * c->GetS32(rt);
            c->LO = (ulong)(int)product;
            c->HI = (ulong)(int)(product >> 32);
            c->SetS32(rd, (int)product);
        }

        // Prologue: reserve the frame and save callee-saved registers.
        ctx->SetS32(29, ctx->GetS32(29) - 208);
        // Register 0 reads as zero, so "x + reg0" is a plain copy and "reg0 + reg0" clears.
        // Register 6 becomes the zero third argument of sub_00101750.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // Register 16 counts entries in the first loop below.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        // Register 18 keeps the object pointer across every call; all field reads go through it.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        // The argument is the address of the slot at offset 160, not its contents; the slot is
        // read only after the call.
        ctx->SetS32(4, ctx->GetS32(18) + 160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));

        // Compute the cell count from the three dimensions (+2 each).
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u));
        ctx->SetS32(7, ctx->GetS32(7) + 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        // Register 5 carries the raw entry count as the second argument of sub_00101750.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        // Register 19 ends as the padded cell count; dimensions 3, 4 and 5 give 5 * 6 * 7 = 210.
        Multiply(ctx, 7, 7, 3);
        ctx->SetS32(2, ctx->GetS32(2) + 2);
        // The return address is set before each call and is handed back through the callee's
        // OnReturn.
        ctx->SetU64(31, 0x003CA0F4ul);
        Multiply(ctx, 19, 7, 2);
        sub_00101750(ctx, ram);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        // The count is reread after the call, so a value changed there is seen. A count of zero or
        // less skips all loops; the guard is needed because the do-while bodies below run at least
        // once.
        bool noEntries = ctx->GetS64(2) <= 0L;
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noEntries)
        {
            // Register 17 is the byte offset of the current entry, stepped by the 12-byte entry
            // size.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            bool moreEntries;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 160u));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(31, 0x003CA120ul);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                // Arguments: the entry address, the padded cell count from register 19, and zero.
                sub_00101548(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                // Register 16 has already been incremented, so with a count of 2 the loop handles
                // offsets 0 and 12 and then stops; the bound is reread on every pass.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + 12);
            } while (moreEntries);

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
            bool noOuter = ctx->GetS64(2) <= 0L;
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            // Four nested loops follow: entry i in register 21, x in 20, y in 19 and z in 17. Each
            // spatial index runs from 0 to dim+1.
            if (!noOuter)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132u));
                while (true)
                {
                    ctx->SetS32(3, ctx->GetS32(21) + 1);
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 2);
                    bool noX = ctx->GetS64(2) <= 0L;
                    // i+1 is parked at sp+16 and read back when the entry loop advances.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                    if (!noX)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u));
                        while (true)
                        {
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + 2);
                            bool noY = ctx->GetS64(2) <= 0L;
                            // Registers 12 and 23 hold x+1 and y+1; they become the new x and y
                            // when the inner loops finish.
                            ctx->SetS32(12, ctx->GetS32(20) + 1);
                            if (!noY)
                            {
                                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
                                while (true)
                                {
                                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(2, ctx->GetS32(11) + 2);
                                    bool noZ = ctx->GetS64(2) <= 0L;
                                    ctx->SetS32(23, ctx->GetS32(19) + 1);
                                    if (!noZ)
                                    {
                                        ctx->SetS32(30, 12);
                                        // Register 22 becomes i*12, the byte offset of entry i;
                                        // register 30 keeps the constant 12 for the cell stride.
                                        Multiply(ctx, 22, 21, 30);
                                        bool moreCells;
                                        do
                                        {
                                            ctx->SetS32(11, ctx->GetS32(11) + 2);
                                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u));
                                            Multiply(ctx, 2, 20, 11);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 160u));
                                            ctx->SetS32(10, ctx->GetS32(10) + 2);
                                            Multiply(ctx, 11, 19, 11);
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(22));
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            // The first word of entry i is the base address of
                                            // that entry's cells.
                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                            Multiply(ctx, 2, 2, 10);
                                            ctx->SetS32(9, ctx->GetS32(17) - 1);
                                            // Register 12 is not among the registers saved in this
                                            // frame, so x+1 is parked at sp+32 across the call and
                                            // reloaded at the end of each pass.
                                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(12));
                                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetS32(7, ctx->GetS32(20) - 1);
                                            ctx->SetS32(8, ctx->GetS32(19) - 1);
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(11));
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                            Multiply(ctx, 2, 2, 30);
                                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                                            ctx->SetU64(31, 0x003CA1E0ul);
                                            // Cell address = base + 12 * ((x * Y + y) * Z + z),
                                            // with Y and Z the padded dimensions. With Y = 6, Z =
                                            // 7 and x, y, z = 1, 2, 3: (1 * 6 + 2) * 7 + 3 = 59,
                                            // giving an offset of 708 bytes.
                                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                                            // Arguments: the stack buffer, the object, i, and x−1,
                                            // y−1, z−1. The callee therefore sees coordinates from
                                            // −1 to dim.
                                            sub_003CA460(ctx, ram);

                                            // Copy the 12-byte result from the stack into the cell.
                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                                            // Cells step by 12 bytes, so a cell is not always
                                            // 8-byte aligned; the left/right load and store pairs
                                            // move the 8 bytes at any alignment, and a 32-bit
                                            // access moves the last 4.
                                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
                                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));

                                            // The z bound is reread each pass, so a dimension
                                            // changed by the callee takes effect at once.
                                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
                                            ctx->SetS32(2, ctx->GetS32(11) + 2);
                                            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
                                            moreCells = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetVec(12, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                                        } while (moreCells);
                                    }

                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u));
                                    // Inner loop done: advance y and compare it against the reread
                                    // padded y bound.
                                    ctx->SetU64(19, ctx->GetU64(23) + ctx->GetU64(0));
                                    ctx->SetS32(2, ctx->GetS32(2) + 2);
                                    ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(2) ? 1ul : 0ul);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
                                }
                            }

                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132u));
                            // Advance x from the saved x+1 and compare it against the padded x
                            // bound.
                            ctx->SetU64(20, ctx->GetU64(12) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + 2);
                            ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(2) ? 1ul : 0ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u));
                        }
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                    // i+1 comes back from its stack slot and is compared against the reread entry
                    // count.
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(2) ? 1ul : 0ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132u));
                }
            }
        }

        // Epilogue: restore callee-saved registers and release the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // The frame is released only after every saved register is reloaded, and OnReturn gets the
        // restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
