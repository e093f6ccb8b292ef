/*
 * Two routines that run on a CpuContext register file and the ram byte array, using the usual
 * register roles: 29 is the stack pointer, 31 the return address, 0 always reads zero, 4 to 7
 * carry arguments and 2 the result. sub_0032EEA0 tests an object from register 5 through a chain
 * of direct and table-based calls, gets a collection from it, and calls sub_0032EFE8 for each
 * selected element, passing the original register 4, the object and that element. sub_0032EFE8
 * gets four integer bounds from sub_0032EBB8 and turns them into a range of grid cells 16 units
 * wide. It appends the object pointer to each cell's list unless a test call rejects the cell or
 * the pointer is already there. Both functions save registers 16 to 23 in their own frame and
 * restore them before passing the return address to R.OnReturn.
 */
using System.Numerics;
using Castaway.Core;
using F = Castaway.Core.Ps2Float;
using R = Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0032EEA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the whole body is
        // skipped, frame setup included, so there is nothing to undo on that path.
        if (R.CheckEntry(0x0032EEA0u, ctx, ram)) return;
        // Reserves a 144-byte frame: the return address goes at offset 0 and registers 23 down to
        // 16 go in 128-bit slots from offset 16 up to 128; the epilogue reads them back from the
        // same offsets.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -144)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(23));
        // Adding register 0, which always reads zero, is a plain copy: register 16 keeps the
        // object from register 5 and register 23 keeps register 4 for the later sub_0032EFE8
        // calls.
        ctx->SetU64(16, ((ulong)(ctx->GetU64((5&0x1F)) + ctx->GetU64((0&0x1F)))));
        ctx->SetU64(23, ((ulong)(ctx->GetU64((4&0x1F)) + ctx->GetU64((0&0x1F)))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        // Register 31 is set to a fixed return address before each direct or indirect call, and
        // the callee's own R.OnReturn hands that value back.
        ctx->SetU64(31, ((ulong)(3337944ul)));
        ctx->SetU64(4, ((ulong)(ctx->GetU64((16&0x1F)) + ctx->GetU64((0&0x1F)))));
        sub_002142E8(ctx, ram);
        // The result of sub_002142E8 goes into register 20, and work continues only when it equals
        // the object that was passed in; otherwise register 16 is restored and control falls to
        // the shared epilogue.
        ctx->SetU64(20, ((ulong)(ctx->GetU64((2&0x1F)) + ctx->GetU64((0&0x1F)))));
        if (!(ctx->GetU64((16&0x1F)) == ctx->GetU64((20&0x1F))))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
        }
        else
        {
            ctx->SetU64(31, ((ulong)(3337964ul)));
            // Second gate: sub_002535B0 receives the same object, and a zero result ends the
            // function.
            ctx->SetU64(4, ((ulong)(ctx->GetU64((20&0x1F)) + ctx->GetU64((0&0x1F)))));
            sub_002535B0(ctx, ram);
            if (ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
            }
            else
            {
                // Table-based call: the word at object+80 points to a table whose entry holds a
                // signed 16-bit adjustment at +176 and a target address at +180. R.CallIndirect
                // jumps to the target, and a zero result again ends the function.
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20) + 80))))));
                ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 176))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 180))))));
                uint b = ((uint)ctx->GetU32(2));
                ctx->SetU64(31, ((ulong)(3337992ul)));
                // The adjustment is added to the object pointer to form the only argument; for
                // example, object 0x1000 with adjustment -8 passes 0x0FF8.
                ctx->SetS32(4, ((int)(ctx->GetS32(20) + ctx->GetS32(4))));
                R.CallIndirect(b, ctx, ram);
                if (ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                }
                else
                {
                    ctx->SetU64(31, ((ulong)(3338008ul)));
                    // The word at object+236 is passed to sub_001DA440; its result in register 19
                    // is the collection the loop walks, and a zero result skips the loop.
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20) + 236))))));
                    sub_001DA440(ctx, ram);
                    ctx->SetU64(19, ((ulong)(ctx->GetU64((2&0x1F)) + ctx->GetU64((0&0x1F)))));
                    bool c = (ctx->GetU64((19&0x1F)) == ctx->GetU64((0&0x1F)));
                    // Register 22 starts at zero and changes to 1 the first time an element's +544
                    // call returns zero; the selection rule inside the loop depends on it.
                    ctx->SetU64(22, ((ulong)(ctx->GetU64((0&0x1F)) + ctx->GetU64((0&0x1F)))));
                    if (!c)
                    {
                        // Same table-call pattern on the collection, using the entry at +112/+116.
                        // Its result, kept in register 21, is the element count, and register 17
                        // starts at zero as the index.
                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(19))))));
                        ctx->SetU64(17, ((ulong)(ctx->GetU64((0&0x1F)) + ctx->GetU64((0&0x1F)))));
                        ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 112))))));
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 116))))));
                        uint d = ((uint)ctx->GetU32(2));
                        ctx->SetU64(31, ((ulong)(3338044ul)));
                        ctx->SetS32(4, ((int)(ctx->GetS32(19) + ctx->GetS32(4))));
                        R.CallIndirect(d, ctx, ram);
                        ctx->SetU64(21, ((ulong)(ctx->GetU64((2&0x1F)) + ctx->GetU64((0&0x1F)))));
                        // The comparison is signed, so a count of zero or a negative count both
                        // skip the loop.
                        bool e = ((long)ctx->GetU64((21&0x1F)) <= 0);
                        // Register 16 is restored here and again after the loop, not in the shared
                        // epilogue, because the loop reuses it for the current element.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                        if (!(e))
                        {
                            // The collection's table pointer is read before the first pass and at
                            // the end of each pass, because register 3 does not survive the calls
                            // in between.
                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)))))));
                            while (true)
                            {
                                // The index in register 5 is passed to the entry at +120/+124,
                                // which returns the element into register 16; register 18 is the
                                // per-element flag that decides whether the element is processed,
                                // and it starts cleared.
                                ctx->SetU64(5, ((ulong)(ctx->GetU64((17&0x1F)) + ctx->GetU64((0&0x1F)))));
                                ctx->SetU64(18, ((ulong)(ctx->GetU64((0&0x1F)) + ctx->GetU64((0&0x1F)))));
                                ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 120))))));
                                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 124))))));
                                uint f = ((uint)ctx->GetU32(2));
                                ctx->SetU64(31, ((ulong)(3338088ul)));
                                ctx->SetS32(4, ((int)(ctx->GetS32(19) + ctx->GetS32(4))));
                                R.CallIndirect(f, ctx, ram);
                                ctx->SetU64(16, ((ulong)(ctx->GetU64((2&0x1F)) + ctx->GetU64((0&0x1F)))));
                                // Each element is queried through its own table at +544/+548,
                                // using the same adjustment scheme as the other table calls.
                                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16))))));
                                ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 544))))));
                                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 548))))));
                                uint g = ((uint)ctx->GetU32(2));
                                ctx->SetU64(31, ((ulong)(3338112ul)));
                                ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                                R.CallIndirect(g, ctx, ram);
                                // Selection rule: an element is processed when its +544 call
                                // returns non-zero, and also when it is the first element whose
                                // call returns zero; register 22 makes later zero results skip.
                                // For results 0, 1, 0 the first two elements are processed and the
                                // third is not.
                                if (!(ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F))))
                                {
                                    ctx->SetS32(18, 1);
                                }
                                else if (ctx->GetU64((22&0x1F)) == ctx->GetU64((0&0x1F)))
                                {
                                    ctx->SetS32(22, 1);
                                    ctx->SetS32(18, 1);
                                }
                                bool h = (ctx->GetU64((18&0x1F)) == ctx->GetU64((0&0x1F)));
                                // Register 6 is set to the element before the flag test, so
                                // sub_0032EFE8 receives register 23, the object and the element as
                                // its three arguments.
                                ctx->SetU64(6, ((ulong)(ctx->GetU64((16&0x1F)) + ctx->GetU64((0&0x1F)))));
                                if (!h)
                                {
                                    ctx->SetU64(4, ((ulong)(ctx->GetU64((23&0x1F)) + ctx->GetU64((0&0x1F)))));
                                    ctx->SetU64(31, ((ulong)(3338156ul)));
                                    ctx->SetU64(5, ((ulong)(ctx->GetU64((20&0x1F)) + ctx->GetU64((0&0x1F)))));
                                    sub_0032EFE8(ctx, ram);
                                }
                                // Signed compare of the incremented index against the count; a
                                // count of 3 runs indexes 0, 1 and 2.
                                ctx->SetS32(17, ((int)(ctx->GetS32(17) + 1)));
                                ctx->SetU64(2, ((ulong)(((long)ctx->GetU64((17&0x1F)) < (long)ctx->GetU64((21&0x1F))) ? 1 : 0)));
                                if (ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F))) break;
                                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)))))));
                            }
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                        }
                    }
                    else
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                    }
                }
            }
        }
        // Shared epilogue: restores registers 17 to 23 and the return address from their entry
        // offsets, releases the 144 bytes, and returns through R.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 144)));
        R.OnReturn(ctx, ((uint)ctx->GetU32(31)));
        return;
    }
    /// <summary>
    /// Register 4 points to a grid header whose word at +4 is the row stride and whose word at +8
    /// is the cell array; register 5 is the object pointer that gets stored into cells; registers 4
    /// to 6 reach sub_0032EBB8 unchanged.
    /// </summary>
    public static unsafe void sub_0032EFE8(CpuContext* ctx, byte* ram)
    {
        if (R.CheckEntry(0x0032EFE8u, ctx, ram)) return;
        // 240-byte frame: offsets 0 to 79 are scratch words, the return address sits at 80,
        // registers 16 to 23 sit between 96 and 208, and float registers 20 and 21 sit at 224 and
        // 232.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -240)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 144)), ctx->GetVec(20));
        // Register 7 receives the frame base, so sub_0032EBB8 gets a pointer to the scratch words
        // at offsets 0 to 12, which this function reads afterwards without writing them first.
        ctx->SetU64(7, ((ulong)(ctx->GetU64((29&0x1F)) + ctx->GetU64((0&0x1F)))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(21));
        ctx->SetU64(20, ((ulong)(ctx->GetU64((5&0x1F)) + ctx->GetU64((0&0x1F)))));
        ctx->SetU64(21, ((ulong)(ctx->GetU64((4&0x1F)) + ctx->GetU64((0&0x1F)))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 160)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 208)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 192)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 176)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 232)), ctx->GetFpuBits(21));
        ctx->SetU64(31, ((ulong)(3338280ul)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 224)), ctx->GetFpuBits(20));
        sub_0032EBB8(ctx, ram);
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))))));
        // The integers at object+200 and object+196 are converted to float, scaled by the constant
        // in float register 2, and stored at offsets 16 and 20; that pair's address is later the
        // first argument to sub_00314D90.
        ctx->SetFpuBits((0&0x1F), Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20) + 200))));
        ctx->F[0] = F.CvtSW(((int)ctx->GetFpuBits((0&0x1F))));
        ctx->SetFpuBits((1&0x1F), Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20) + 196))));
        ctx->F[1] = F.CvtSW(((int)ctx->GetFpuBits((1&0x1F))));
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 12))))));
        // Row range: the end row is (word at offset 4 minus 1) divided by 16, and the start row is
        // the word at offset 12 divided by 16. Both truncate toward zero, because 15 is added
        // before the arithmetic shift only for negative values. Bounds 35 and 64 give rows 2
        // through 3, and a start of -5 becomes (-5+15)>>4 = 0.
        ctx->SetS32(7, ((int)(ctx->GetS32(2) + -1)));
        ctx->SetS32(1, ((int)1031798784));
        ctx->SetFpuBits((2&0x1F), ((uint)ctx->GetU32(1)));
        // With register 4 at -1, each "less than" test below means "is not negative" and chooses
        // between the plain and the +15 value.
        ctx->SetS32(4, ((int)-1));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + 14)));
        ctx->SetU64(6, ((ulong)(((long)ctx->GetU64((4&0x1F)) < (long)ctx->GetU64((7&0x1F))) ? 1 : 0)));
        ctx->F[1] = F.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = F.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetS32(3, ((int)(ctx->GetS32(5) + 15)));
        ctx->SetU64(4, ((ulong)(((long)ctx->GetU64((4&0x1F)) < (long)ctx->GetU64((5&0x1F))) ? 1 : 0)));
        if ((ulong)ctx->GetU64((6&0x1F)) != 0) {
            ctx->SetU64(2, ((ulong)(ctx->GetU64((7&0x1F)))));
        }
        if ((ulong)ctx->GetU64((4&0x1F)) != 0) {
            ctx->SetU64(3, ((ulong)(ctx->GetU64((5&0x1F)))));
        }
        ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 4)));
        ctx->SetS32(19, ((int)(ctx->GetS32(3) >> 4)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetFpuBits(0));
        // If the end row is below the start row, nothing is added.
        ctx->SetU64(2, ((ulong)(((long)ctx->GetU64((2&0x1F)) < (long)ctx->GetU64((19&0x1F))) ? 1 : 0)));
        bool c = !(ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 20)), ctx->GetFpuBits(1));
        if (!(c))
        {
            // Register 22 stays -1 for the whole loop and serves as the sign test in each
            // division.
            ctx->SetS32(22, ((int)-1));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
            while (true)
            {
                // Column range for this row, computed the same way from the words at offsets 8 and
                // 0: the start column goes in register 16 and the end column is (word0 - 1)/16.
                // Both values are reread from the scratch words rather than kept in registers.
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 8))))));
                ctx->SetS32(7, ((int)(ctx->GetS32(2) + -1)));
                ctx->SetS32(2, ((int)(ctx->GetS32(2) + 14)));
                ctx->SetS32(3, ((int)(ctx->GetS32(4) + 15)));
                ctx->SetU64(5, ((ulong)(((long)ctx->GetU64((22&0x1F)) < (long)ctx->GetU64((4&0x1F))) ? 1 : 0)));
                ctx->SetU64(6, ((ulong)(((long)ctx->GetU64((22&0x1F)) < (long)ctx->GetU64((7&0x1F))) ? 1 : 0)));
                if ((ulong)ctx->GetU64((5&0x1F)) != 0) {
                    ctx->SetU64(3, ((ulong)(ctx->GetU64((4&0x1F)))));
                }
                if ((ulong)ctx->GetU64((6&0x1F)) != 0) {
                    ctx->SetU64(2, ((ulong)(ctx->GetU64((7&0x1F)))));
                }
                ctx->SetS32(16, ((int)(ctx->GetS32(3) >> 4)));
                ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 4)));
                ctx->SetU64(2, ((ulong)(((long)ctx->GetU64((2&0x1F)) < (long)ctx->GetU64((16&0x1F))) ? 1 : 0)));
                bool d = !(ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F)));
                // Register 23 holds the next row index and is copied to register 19 once this row
                // is done.
                ctx->SetS32(23, ((int)(ctx->GetS32(19) + 1)));
                if (!(d))
                {
                    // The row index is converted to float and offset by the constant in float
                    // register 21; the result in float register 20 is reused for every cell of the
                    // row.
                    ctx->SetFpuBits((0&0x1F), ((uint)ctx->GetU32(19)));
                    ctx->F[0] = F.CvtSW(((int)ctx->GetFpuBits((0&0x1F))));
                    ctx->SetS32(1, ((int)1056964608));
                    ctx->SetFpuBits((21&0x1F), ((uint)ctx->GetU32(1)));
                    // Register 18 is built from two halves into a fixed constant that is compared,
                    // for each cell, with the word at offset 8 of the object found at object+236.
                    ctx->SetS32(18, ((int)1638400));
                    ctx->SetU64(18, ((ulong)(ctx->GetU64((18&0x1F))) | (ulong)42487ul));
                    ctx->F[20] = F.Add(ctx->F[0], ctx->F[21]);
                    while (true)
                    {
                        // The column index plus the same float offset is stored at offset 32 and
                        // the row value at offset 36, forming the pair whose address register 5
                        // passes to sub_00314D90.
                        ctx->SetFpuBits((0&0x1F), ((uint)ctx->GetU32(16)));
                        ctx->F[0] = F.CvtSW(((int)ctx->GetFpuBits((0&0x1F))));
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 36)), ctx->GetFpuBits(20));
                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20) + 236))))));
                        ctx->F[0] = F.Add(ctx->F[0], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetFpuBits(0));
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 8))))));
                        // When that word equals the constant, the sub_00314D90 test is skipped and
                        // the cell goes straight to the list step.
                        bool e = ctx->GetU64((2&0x1F)) == ctx->GetU64((18&0x1F));
                        ctx->SetS32(4, ((int)(ctx->GetS32(29) + 16)));
                        bool done = false;
                        if (!(e))
                        {
                            // Otherwise sub_00314D90 runs with the scaled pair at offset 16, the
                            // cell pair at offset 32, a constant in float register 12, zeros in
                            // registers 6, 7, 8 and 10, and scratch space at offset 48; a non-zero
                            // result skips this cell.
                            ctx->SetS32(1, ((int)1036779520));
                            ctx->SetU64(1, ((ulong)(ctx->GetU64((1&0x1F))) | (ulong)52429ul));
                            ctx->SetFpuBits((12&0x1F), ((uint)ctx->GetU32(1)));
                            ctx->SetS32(5, ((int)(ctx->GetS32(29) + 32)));
                            ctx->SetU64(6, ((ulong)(ctx->GetU64((0&0x1F)) + ctx->GetU64((0&0x1F)))));
                            ctx->SetU64(7, ((ulong)(ctx->GetU64((0&0x1F)) + ctx->GetU64((0&0x1F)))));
                            ctx->SetU64(8, ((ulong)(ctx->GetU64((0&0x1F)) + ctx->GetU64((0&0x1F)))));
                            ctx->SetS32(9, ((int)(ctx->GetS32(29) + 48)));
                            ctx->SetU64(31, ((ulong)(3338552ul)));
                            ctx->SetU64(10, ((ulong)(ctx->GetU64((0&0x1F)) + ctx->GetU64((0&0x1F)))));
                            sub_00314D90(ctx, ram);
                            bool f = !(ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F)));
                            // Register 17 is set to column + 1 on every path, because register 16
                            // is replaced by it at the bottom of the loop.
                            ctx->SetS32(17, ((int)(ctx->GetS32(16) + 1)));
                            done = f;
                        }
                        if (!done)
                        {
                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(21) + 4))))));
                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(21) + 8))))));
                            // Cell address: the cell array plus (row × stride + column) × 16,
                            // using only the low 32 bits of the product; row 2, column 5 and
                            // stride 10 give array + 400.
                            long b = ((long)ctx->GetS32(19) * (long)ctx->GetS32(2));
                            ctx->LO = (ulong)(int)b;
                            ctx->HI = (ulong)(int)(b >> 32);
                            ctx->SetS32(4, ((int)b));
                            // The object pointer is stored at offset 64 so that it can be passed
                            // by address if the list has to grow.
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetU32(20));
                            ctx->SetS32(2, ((int)(ctx->GetS32(4) + ctx->GetS32(16))));
                            ctx->SetS32(2, ((int)(ctx->GetS32(2) << 4)));
                            ctx->SetS32(4, ((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                            // Each 16-byte cell begins with three words that describe a list of
                            // 4-byte entries: begin at +0, end at +4 and limit at +8.
                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4))))));
                            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 0))))));
                            bool g = ctx->GetU64((5&0x1F)) == ctx->GetU64((2&0x1F));
                            ctx->SetS32(17, ((int)(ctx->GetS32(16) + 1)));
                            if (!(g))
                            {
                                ctx->SetU64(6, ((ulong)(ctx->GetU64((2&0x1F)) + ctx->GetU64((0&0x1F)))));
                                ctx->SetU64(3, ((ulong)(ctx->GetU64((20&0x1F)) + ctx->GetU64((0&0x1F)))));
                                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5))))));
                                while (true)
                                {
                                    // Linear search from begin up to end; finding the object
                                    // pointer marks the cell done, so the same pointer is not
                                    // added to a cell a second time.
                                    bool h = ctx->GetU64((2&0x1F)) == ctx->GetU64((3&0x1F));
                                    ctx->SetS32(5, ((int)(ctx->GetS32(5) + 4)));
                                    if (h)
                                    {
                                        done = true;
                                        break;
                                    }
                                    if (ctx->GetU64((5&0x1F)) == ctx->GetU64((6&0x1F))) break;
                                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5))))));
                                }
                            }
                        }
                        if (!done)
                        {
                            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4))))));
                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 8))))));
                            // Unsigned compare of end against limit: with room left, the pointer
                            // is written at the old end and end advances by 4; otherwise
                            // sub_00243F40 receives the cell, the end pointer and the address of
                            // the pointer saved at offset 64.
                            ctx->SetU64(2, ((ulong)((ctx->GetU64((5&0x1F)) < ctx->GetU64((2&0x1F))) ? 1 : 0)));
                            bool i = ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F));
                            ctx->SetS32(6, ((int)(ctx->GetS32(29) + 64)));
                            if (!(i))
                            {
                                ctx->SetS32(2, ((int)(ctx->GetS32(5) + 4)));
                                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 4)), ctx->GetU32(2));
                                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 64))))));
                                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(5))), ctx->GetU32(3));
                            }
                            else
                            {
                                ctx->SetU64(31, ((ulong)(3338688ul)));
                                sub_00243F40(ctx, ram);
                            }
                        }
                        // Next column: the end column is recomputed from the word at offset 0, and
                        // the inner loop stops once the new column exceeds it.
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 0))))));
                        ctx->SetU64(16, ((ulong)(ctx->GetU64((17&0x1F)) + ctx->GetU64((0&0x1F)))));
                        ctx->SetS32(4, ((int)(ctx->GetS32(2) + -1)));
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) + 14)));
                        ctx->SetU64(3, ((ulong)(((long)ctx->GetU64((22&0x1F)) < (long)ctx->GetU64((4&0x1F))) ? 1 : 0)));
                        if ((ulong)ctx->GetU64((3&0x1F)) != 0) {
                            ctx->SetU64(2, ((ulong)(ctx->GetU64((4&0x1F)))));
                        }
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 4)));
                        ctx->SetU64(2, ((ulong)(((long)ctx->GetU64((2&0x1F)) < (long)ctx->GetU64((16&0x1F))) ? 1 : 0)));
                        if (!(ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F))))
                        {
                            break;
                        }
                    }
                }
                // Next row: register 19 takes the value from register 23, and the row loop
                // continues while it stays at or below the end row recomputed from offset 4;
                // register 2 is reloaded from offset 0 for the next row's column math.
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))))));
                ctx->SetU64(19, ((ulong)(ctx->GetU64((23&0x1F)) + ctx->GetU64((0&0x1F)))));
                ctx->SetS32(4, ((int)(ctx->GetS32(2) + -1)));
                ctx->SetS32(2, ((int)(ctx->GetS32(2) + 14)));
                ctx->SetU64(3, ((ulong)(((long)ctx->GetU64((22&0x1F)) < (long)ctx->GetU64((4&0x1F))) ? 1 : 0)));
                if ((ulong)ctx->GetU64((3&0x1F)) != 0) {
                    ctx->SetU64(2, ((ulong)(ctx->GetU64((4&0x1F)))));
                }
                ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 4)));
                ctx->SetU64(2, ((ulong)(((long)ctx->GetU64((2&0x1F)) < (long)ctx->GetU64((19&0x1F))) ? 1 : 0)));
                bool k = ctx->GetU64((2&0x1F)) == ctx->GetU64((0&0x1F));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 0))))));
                if (k) continue;
                break;
            }
        }
        // Restores registers 16 to 23, the return address and float registers 20 and 21 from their
        // entry offsets, then releases the 240-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 208))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 192))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 176))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 160))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96))));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 80))))));
        ctx->SetFpuBits((21&0x1F), Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 232))));
        ctx->SetFpuBits((20&0x1F), Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 224))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 240)));
        R.OnReturn(ctx, ((uint)ctx->GetU32(31)));
        return;
    }
}
