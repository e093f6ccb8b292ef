/*
 * Works on the object whose pointer arrives in register 4: a nonzero word at its offset 400 skips
 * everything, and a zero global word at 0x0049208C sends it to sub_0016F630. Otherwise it makes a
 * virtual call on the object and looks up a target through sub_002DFAF8. With a target, a virtual
 * call on the target feeds sub_0034D498. Without one, a box is built around the object's position
 * and a node list is walked, and overlapping nodes that pass two more checks are reported through
 * the same object virtual call. Registers use MIPS numbering: 29 stack, 31 return address, 4 to 6
 * arguments, 2 result.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in guest registers, not C# parameters: register 4 holds the object pointer
    /// and register 5 a second pointer that is kept in register 17.
    /// </summary>
    public static unsafe void sub_0015B1B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before building its frame, so nothing is
        // saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x0015B1B0u, ctx, ram)) return;
        // Reserves 176 bytes: the six 128-bit saves at offsets 80 to 160 and the return address at
        // 64 sit above the scratch area at 0 to 56 used further down.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // Copies the object pointer into register 20 so it survives the calls below; adding
        // register 0, which is always zero, is how every register move here is done.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // A nonzero word at offset 400 of the object skips every step and goes straight to the
        // epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 400u));
        bool pending = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!pending)
        {
            ctx->SetS32(2, 0x00490000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x208Cu));
            bool listEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            // Clears argument register 5 for the virtual call below, so this call receives zero
            // where the later call in the loop receives the stack record at offset 48.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!listEmpty)
            {
                // Virtual call on the object: its table pointer sits at offset 104, the entry at
                // 152 holds a signed 16-bit adjustment added to the object pointer to form
                // argument 4, and the entry at 156 holds the function address.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 104u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u));
                uint ownerHandler = ctx->GetU32(3);
                // Register 31 gets the guest address execution resumes at after the call, as a
                // MIPS jump-and-link would set it.
                ctx->SetU64(31, 0x0015B204);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ownerHandler, ctx, ram);
                ctx->SetS32(2, 0x00510000);
                // Passes the word at offset 144 of the object whose pointer is stored at global
                // 0x00514C04 to sub_002DFAF8; its result becomes register 16.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4C04u));
                ctx->SetU64(31, 0x0015B214);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                sub_002DFAF8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool noTarget = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 2 is set to 1 before the branch because the no-target path stores it at
                // stack offset 8.
                ctx->SetS32(2, 1);
                if (!noTarget)
                {
                    // With a target, sub_0034D0D8 gets register 17 in argument 4 and the object's
                    // first word in argument 5, then the target is called through its table at
                    // offset 80 using the entries at 176 and 180.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetU64(31, 0x0015B22C);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0034D0D8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                    uint targetHandler = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0015B240);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(targetHandler, ctx, ram);
                    bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // A nonzero result is passed to sub_0034D498 with 1 in both registers 5 and 6;
                    // a zero result ends the work.
                    if (!noResult)
                    {
                        ctx->SetS32(5, 1);
                        ctx->SetU64(31, 0x0015B254);
                        ctx->SetS32(6, 1);
                        sub_0034D498(ctx, ram);
                    }
                }
                else
                {
                    // No target: the stack words at 0, 4 and 8 are set to 0, 0 and 1 and the stack
                    // pointer is passed with register 17 to sub_0034D128; afterwards the word at
                    // offset 0 is read as the list head.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    ctx->SetU64(31, 0x0015B274);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    sub_0034D128(ctx, ram);
                    // Zeroes 12 bytes at offsets 48 to 56; the unaligned left/right doubleword
                    // pairs below copy them to offsets 28 to 39 and then to 16 to 27, so both box
                    // corners start at zero before their fields are written.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
                    // 0x3F000000 is the IEEE single-precision bit pattern of 0.5, the half-width
                    // of the box in x and y.
                    ctx->SetS32(1, 0x3F000000);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                    // Minimum x and y are the object's floats at offsets 8 and 12 minus 0.5; the
                    // maximum corner adds 0.5 to the same values.
                    ctx->F[4] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    ctx->F[5] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    // 0x41200000 is the bit pattern of 10.0, the box's maximum z, while minimum z
                    // stays 0.
                    ctx->SetS32(1, 0x41200000);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // Box layout: minimum x, y, z at stack offsets 16, 20, 24 and maximum x, y, z
                    // at 28, 32, 36. For a position of 3 and 7 this gives minimum (2.5, 6.5, 0)
                    // and maximum (3.5, 7.5, 10).
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(5));
                    // An empty list head skips the loop; each list cell holds its node pointer at
                    // offset 0 and the next cell at offset 8.
                    bool noNodes = ctx->GetU64(19) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                    if (!noNodes)
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        while (true)
                        {
                            // Register 21 records whether the notify call ran for this node and
                            // becomes the third argument of sub_0034D498 at the end of the
                            // iteration.
                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                            // Virtual call on the subobject at node offset 4, through its table at
                            // offset 24 with entries at 32 and 36; the result points to six
                            // floats, minimum x, y, z then maximum x, y, z.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                            ctx->SetS32(5, ctx->GetS32(18) + 4);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                            uint boundsHandler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0015B31C);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(boundsHandler, ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            // The six less-or-equal tests below check overlap with the box one
                            // axis side at a time, and any failure leaves register 2 at 0. Equal
                            // edges count as overlapping, so bounds whose minimum x equals the
                            // box's maximum x still pass.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                            bool minXOk = ctx->Cop1Condition;
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (minXOk)
                            {
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                                bool maxXOk = ctx->Cop1Condition;
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                if (maxXOk)
                                {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                                    bool minYOk = ctx->Cop1Condition;
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                    if (minYOk)
                                    {
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                                        bool maxYOk = ctx->Cop1Condition;
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                        if (maxYOk)
                                        {
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                                            bool minZOk = ctx->Cop1Condition;
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                            if (minZOk)
                                            {
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    ctx->SetS32(2, 1);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            bool noOverlap = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, 34);
                            if (!noOverlap)
                            {
                                // Passes the node's word at offset 912 plus 132, with 34 set just
                                // above, to sub_00215868; the node goes further only when the
                                // 16-bit value at the returned address is zero.
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 912u));
                                ctx->SetU64(31, 0x0015B3B4);
                                ctx->SetS32(4, ctx->GetS32(16) + 132);
                                sub_00215868(ctx, ram);
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    // The object from node offset 912 is called through its table
                                    // at offset 80 with entries 344 and 348; a zero result leaves
                                    // register 21 at 0.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 344u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 348u));
                                    uint acceptHandler = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x0015B3D4);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(acceptHandler, ctx, ram);
                                    bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                                    // Register 5 points at the stack record at offset 48 for the
                                    // notify call, which uses the same object table entry as the
                                    // call before the list walk.
                                    ctx->SetS32(5, ctx->GetS32(29) + 48);
                                    if (!rejected)
                                    {
                                        // The record at offset 48 holds the bounds pointer, the
                                        // pointer read from node offset 912, and the zero word at
                                        // 56.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(17));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(16));
                                        ctx->SetS32(21, 1);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 104u));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u));
                                        uint notifyHandler = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x0015B3FC);
                                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(notifyHandler, ctx, ram);
                                    }
                                }
                            }
                            // Every node, overlapping or not, is passed to sub_0034D498 with 1 and
                            // the notify flag.
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0015B40C);
                            ctx->SetS32(5, 1);
                            sub_0034D498(ctx, ram);
                            // Advances through the cell's offset 8; a zero link ends the walk.
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                            if (ctx->GetU64(19) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        }
                    }
                    // Passes the stack block at offset 0, the same one given to sub_0034D128, to
                    // sub_003DD0C0 after the walk.
                    ctx->SetU64(31, 0x0015B420);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DD0C0(ctx, ram);
                }
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0015B434);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0016F630(ctx, ram);
            }
        }
        // Restores registers 16 to 21 and 31 and pops the frame before OnReturn hands control back
        // through the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
