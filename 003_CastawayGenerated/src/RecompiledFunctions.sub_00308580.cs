/*
 * Updates a structure whose address arrives in register 4, choosing a path by the word at offset
 * 1780. When that word is 2, sub_0018C4E8 is given the 12-byte float vector at offset 1788, and a
 * value it finds is written to offsets 1796 and 1812. Any other value looks up an object through
 * sub_00177FC8 and sub_00177F18, then builds a stack vector from the first two floats returned by
 * sub_00177530, with a zero third component. Value 3 limits and raises that vector and stores it
 * at 1788; other values test it through sub_0045E048 and sub_0045E180 and may move 1788 and copy
 * it to 1820. Whenever an object was found, the stack vector is finally copied to offset 1656.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00308580(CpuContext* ctx, byte* ram)
    {
        // Function at 0x00308580
        if (RuntimeDispatcher.CheckEntry(3179904u, ctx, ram)) return;
        // Opens a 176-byte frame below register 29. Registers 16 to 20, the return address in 31
        // and float register 20 are saved at offsets 64 to 160 and reloaded in the same layout at
        // the end.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(3, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // Register 17 keeps the structure pointer for the whole method, because register 4 is
        // reused as an argument for every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        // Only the value 2 takes the first branch; register 4 already holds the address of the
        // vector at 1788, and that address is what the first call in either branch receives.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1780u));
        bool modeDiffers = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetS32(4, ctx->GetS32(17) + 1788);
        if (!modeDiffers)
        {
            ctx->SetS32(1, 1148846080);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            // The out-slot at frame offset 48 receives the value that sub_0018C4E8 reports; offset
            // 56 of the structure is the third argument.
            ctx->SetS32(5, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 3179976ul);
            ctx->SetS32(6, ctx->GetS32(17) + 56);
            sub_0018C4E8(ctx, ram);
            // A zero result means nothing was found. The slot is loaded either way, but the two
            // fields are written only for a non-zero result.
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            if (!notFound)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1796u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1812u, ctx->GetFpuBits(0));
            }
            // Register 16 was saved but not changed on this path; the reload keeps the epilogue
            // layout uniform.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }
        else
        {
            // Register 31 is set before each call so the callee returns to the right point;
            // sub_00177FC8's result becomes the first argument of sub_00177F18, alongside 0 and
            // -1.
            ctx->SetU64(31, 3180004ul);
            sub_00177FC8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3180020ul);
            ctx->SetS32(6, -1);
            sub_00177F18(ctx, ram);
            // When sub_00177F18 returns zero, the method goes straight to the epilogue, and offset
            // 1656 is left untouched. Register 16 is reloaded here for that path; the other path
            // changes it and reloads again at the end.
            bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            if (!noObject)
            {
                ctx->SetU64(31, 3180036ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00177530(ctx, ram);
                // The first two floats at the address returned by sub_00177530 become components 0
                // and 1 of the frame vector at offsets 0, 4 and 8. The third is set from register
                // 0, which holds zero.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, 3);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1780u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(12));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                // The word at 1780 is read again after the calls rather than reused from before
                // them.
                bool notMode3 = ctx->GetU64(4) != ctx->GetU64(3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                if (!notMode3)
                {
                    ctx->SetU64(31, 3180076ul);
                    ctx->SetS32(16, 5308416);
                    sub_0035D708(ctx, ram);
                    // Each result of sub_0035D708 comes back in float register 0 and is converted
                    // to an integer. The first two give index values for x (register 18) and y
                    // (register 19).
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(18, (int)ctx->GetFpuBits(1));
                    ctx->SetU64(31, 3180092ul);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    sub_0035D708(ctx, ram);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(19, (int)ctx->GetFpuBits(1));
                    ctx->SetU64(31, 3180108ul);
                    // The offset is added with 32-bit wrap-around, so it points below the base in
                    // register 16. The same word is reloaded before the second call because the
                    // first call may change register 4.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
                    sub_001E4378(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
                    ctx->SetU64(31, 3180120ul);
                    // Register 20 keeps one less than the first count, as the upper limit for y;
                    // register 16 gets the same from the second count, for x.
                    ctx->SetS32(20, ctx->GetS32(2) + -1);
                    sub_001E4380(ctx, ram);
                    // The float at 1800 is converted the same way, and its integer in register 3
                    // selects the margin below.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1800u));
                    ctx->SetU64(31, 3180132ul);
                    ctx->SetS32(16, ctx->GetS32(2) + -1);
                    sub_0035D708(ctx, ram);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                    ctx->SetS32(2, ctx->GetS32(3) + -5);
                    // Subtracting a lower bound and comparing the result as unsigned below 5 tests
                    // a range of five values in one step, since any negative difference reads as a
                    // large number. Margins: below 5 gives 0, 5 to 9 gives 1, 10 to 14 gives 3, 15
                    // to 19 gives 4, and 20 or more gives 5. For example, 12 fails the first test
                    // (7) and passes the second (2), so the margin is 3.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5ul ? 1 : 0));
                    bool notBelow10 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(3) + -10);
                    if (!notBelow10)
                    {
                        ctx->SetS32(3, 1);
                    }
                    else
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5ul ? 1 : 0));
                        bool notBelow15 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(3) + -15);
                        if (!notBelow15)
                        {
                            ctx->SetS32(3, 3);
                        }
                        else
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5ul ? 1 : 0));
                            bool notBelow20 = ctx->GetU64(2) == ctx->GetU64(0);
                            // This test reads register 3 before it is overwritten with 5, so only
                            // values that failed every range and are below 20 end with a margin of
                            // 0.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 20L ? 1 : 0));
                            if (!notBelow20)
                            {
                                ctx->SetS32(3, 4);
                            }
                            else
                            {
                                ctx->SetS32(3, 5);
                                if (ctx->GetU64(2) != 0ul)
                                {
                                    ctx->SetU64(3, ctx->GetU64(0));
                                }
                            }
                        }
                    }
                    // An x index below the margin, or above the x limit minus the margin, restores
                    // the x stored at 1788 into the frame vector.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(3) ? 1 : 0));
                    bool storeX;
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1788u));
                        storeX = true;
                    }
                    else
                    {
                        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(3));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0));
                        storeX = ctx->GetU64(2) != ctx->GetU64(0);
                        // Both paths leave the y-low test in register 2 before the y checks that
                        // follow.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(3) ? 1 : 0));
                        if (storeX)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1788u));
                        }
                    }
                    if (storeX)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(3) ? 1 : 0));
                    }
                    bool storeY;
                    // The same test for y, against the y limit in register 20, restores the stored
                    // y from 1792.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1792u));
                        storeY = true;
                    }
                    else
                    {
                        ctx->SetS32(2, ctx->GetS32(20) - ctx->GetS32(3));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(19) ? 1 : 0));
                        storeY = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 2 is reloaded with the same base on both paths because the
                        // pointer read that follows needs it.
                        ctx->SetS32(2, 5308416);
                        if (storeY)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1792u));
                        }
                    }
                    if (storeY)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        ctx->SetS32(2, 5308416);
                    }
                    ctx->SetS32(3, 4784128);
                    // A word at offset 60 of a pointer read from that base, minus one, indexes
                    // 4-byte floats in a table. The table base is built from two constants.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
                    ctx->SetS32(3, ctx->GetS32(3) + 8176);
                    ctx->SetS32(1, 1073741824);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 52);
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(1, 1148846080);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(31, 3180360ul);
                    // The table entry plus the constant in float register 1 is kept in register 20
                    // as a lower bound for the third component; register 20 keeps its value across
                    // the call.
                    ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // sub_0018C4E8 receives the frame vector, a zeroed out-slot at offset 52, zero
                    // in register 6 and the constant in float register 12. A non-zero result
                    // replaces the third component with the slot's value.
                    sub_0018C4E8(ctx, ram);
                    bool heightNotFound = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    if (!heightNotFound)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    // A third component below the lower bound is raised to it.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    if (ctx->Cop1Condition) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(20));
                    }
                    // The left and right loads read eight bytes from any alignment, so the 12-byte
                    // vector is copied to 1788 as one 8-byte part plus one word.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1795u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1788u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1796u, ctx->GetU32(3));
                }
                else
                {
                    // The frame vector's address is passed with offset 1536 of the structure; a
                    // non-zero result from sub_0045E048 skips all movement.
                    ctx->SetS32(16, ctx->GetS32(17) + 1536);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3180440ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0045E048(ctx, ram);
                    bool hit = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!hit)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        // sub_0045E180 gets a copy at frame offset 16, so the original vector at
                        // offset 0 stays available for the comparison.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
                        ctx->SetU64(31, 3180480ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
                        sub_0045E180(ctx, ram);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        // The difference is the original minus the returned vector, per component,
                        // and its squared length is summed before the square root.
                        ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(6));
                        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(5));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(4));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                        ctx->SetFpuBits(1, ctx->GetU32(0));
                        // The length is compared with zero taken from register 0's bits, so only a
                        // positive length moves the stored vector.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        bool notMoved = !ctx->Cop1Condition;
                        ctx->SetS32(2, 5308416);
                        if (!notMoved)
                        {
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1788u));
                            // Each difference component is multiplied by a float read from a fixed
                            // address, and the scaled result is added to the matching component at
                            // 1788, 1792 and 1796.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 14836u));
                            ctx->SetS32(3, ctx->GetS32(17) + 1788);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1788u, ctx->GetFpuBits(2));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(2));
                            // After moving, the whole vector at 1788 is copied to 1820 in the same
                            // 8-byte plus word way.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1795u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1788u);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1796u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1827u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1820u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1828u, ctx->GetU32(3));
                        }
                    }
                }
                // Reached on both sub-paths once an object was found, so 1656 holds the frame
                // vector as limited, or as unchanged by the movement path.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1663u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1656u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1664u, ctx->GetU32(3));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            }
        }
        // Restores the saved registers in the layout of the prologue before the frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control goes back through the dispatcher using the restored return address instead of a
        // plain return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
