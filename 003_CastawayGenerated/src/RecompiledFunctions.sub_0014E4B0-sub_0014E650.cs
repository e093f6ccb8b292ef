/*
 * Both routines take an object pointer in register 4 and a second argument in register 5. Each
 * reads two float ranges from the object at offsets 32/400 and 36/404, turns them into inclusive
 * integer bounds and visits every cell of that grid, calling sub_00248E18 on a stack buffer and
 * then a per-cell handler for each cell. The first routine uses sub_0014DF88 as its handler and
 * counts its nonzero results, while the second uses sub_0014E2D0 and ignores what it returns. Both
 * then call sub_0034BEB0 and branch on its result, writing a value at object+512 and a code at
 * object+492 on the nonzero path. Registers live in CpuContext and guest memory goes through
 * Ps2Memory at 32-bit addresses, and each routine saves the registers it reuses in its frame and
 * restores them before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>sub_0014E4B0 @ 0x0014E4B0</summary>
        public static unsafe void sub_0014E4B0(CpuContext* ctx, byte* ram)
        {
            // If RuntimeDispatcher.CheckEntry returns true, the body is skipped entirely, so
            // nothing below runs and no frame is allocated.
            if (RuntimeDispatcher.CheckEntry(0x0014E4B0, ctx, ram)) { return; }
            // Register 29 serves as the stack pointer: 192 bytes are reserved here and given back
            // just before returning. The 128-bit saves fill offsets 48 to 176, offset 32 holds
            // register 31 and offset 16 holds a row bound. The area below offset 16 is the buffer
            // handed to the grid calls.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(18));
            // Register 18 keeps the first argument (the object pointer) across all calls; adding
            // register 0, which reads as zero, is a plain copy.
            ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(30));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(16));
            // Register 30 keeps the second argument, which is passed on as the fourth argument of
            // every sub_0014DF88 call.
            ctx->SetU64(30, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(17));
            // sub_00177320's first argument is the object address plus 492, the same field that is
            // overwritten with 201 on the nonzero path.
            ctx->SetS32(4, (int)(ctx->GetS32(18) + 492));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(20));
            // Register 16 holds a constant base. The read below adds 4294944416, which wraps
            // modulo 2^32 to subtract 22880, and the loaded word becomes sub_001E4AB0's argument.
            // Register 16 is reused as the row counter afterwards.
            ctx->SetS32(16, 5308416);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));
            // Register 31 gets a fixed value before each call. This routine's own register 31,
            // saved at sp+32, is restored for OnReturn.
            ctx->SetU64(31, 1369332UL);
            // Register 22 counts the cells for which sub_0014DF88 returns nonzero; it starts at
            // zero and becomes the return value.
            ctx->SetU64(22, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00177320(ctx, ram);
            ctx->SetU64(31, 1369340UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294944416u)));
            sub_001E4AB0(ctx, ram);
            // The four floats at offsets 36, 404, 400 and 32 form two pairs. Each pair is put in
            // order with Min and Max, so the bounds are right whichever field is larger.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36u)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 404u)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400u)));
            ctx->F[4] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32u)));
            ctx->F[1] = Ps2Float.Max(ctx->F[1], ctx->F[0]);
            // The converted values become inclusive loop bounds: register 23 is the last column,
            // register 2 (then 17) the first column and register 20 the last row. The first row
            // goes to sp+16 because register 16 is still needed. Example: fields 36=1.0, 404=3.0,
            // 32=6.0, 400=5.0 give columns 1..3 and rows 5..6.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(23, (int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Max(ctx->F[3], ctx->F[2]);
            ctx->F[3] = Ps2Float.Min(ctx->F[3], ctx->F[2]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(20, (int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
            ctx->SetU64(31, 1369416UL);
            // Register 17 gets the first column just before sub_00248AC0 receives the stack buffer
            // in register 4.
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00248AC0(ctx, ram);
            // If the last column is below the first, both loops are skipped and the count stays
            // zero.
            ctx->SetU64(2, ((ctx->GetS64(23) < ctx->GetS64(17)) ? 1UL : 0UL));
            bool branch;
            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The word at object+452 is loaded once and passed as the third argument of every
            // sub_0014DF88 call.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 452u)));
            if (!branch)
            {
                // The row counter restarts from the saved first row at the start of each column,
                // both here and at the end of the column loop.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                do
                {
                    // A row range whose last row is below its first skips the inner loop, but the
                    // column still advances.
                    ctx->SetU64(2, ((ctx->GetS64(20) < ctx->GetS64(16)) ? 1UL : 0UL));
                    branch = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 19 holds the next column so that register 17 stays unchanged while
                    // the inner calls run.
                    ctx->SetS32(19, (int)(ctx->GetS32(17) + 1));
                    if (!branch)
                    {
                        do
                        {
                            // For each cell, sub_00248E18 is given the buffer, column, row and the
                            // constant 1 before sub_0014DF88 receives the object, that same
                            // buffer, the +452 word and the second argument.
                            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1369468UL);
                            ctx->SetS32(7, 1);
                            sub_00248E18(ctx, ram);
                            // The row advances before the test, so the last row is included; with
                            // rows 5..6 the body runs twice per column.
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1369492UL);
                            ctx->SetU64(7, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
                            sub_0014DF88(ctx, ram);
                            // Register 2 holds sub_0014DF88's result, and the count is bumped only
                            // when it is nonzero. With columns 1..3, rows 5..6 and every call
                            // nonzero, the count reaches 6.
                            ctx->SetS32(3, (int)(ctx->GetS32(22) + 1));
                            ctx->SetU64(4, ((ctx->GetS64(20) < ctx->GetS64(16)) ? 1UL : 0UL));
                            branch = ctx->GetU64(4) == ctx->GetU64(0);
                            if (ctx->GetU64(2) != 0)
                            {
                                ctx->SetU64(22, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                            }
                        } while (branch);
                    }
                    // The loop ends once the next column passes the last column, so the column
                    // range is inclusive as well.
                    ctx->SetU64(17, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(2, ((ctx->GetS64(23) < ctx->GetS64(17)) ? 1UL : 0UL));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        break;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                } while (true);
            }
            // The path taken below depends only on sub_0034BEB0's result in register 2.
            ctx->SetU64(31, 1369532UL);
            sub_0034BEB0(ctx, ram);
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!branch)
            {
                ctx->SetU64(31, 1369548UL);
                // On a nonzero result, the word at the same wrapped address goes to sub_001E4B50.
                // The product below is computed only if object+448 holds a nonzero pointer;
                // otherwise zero is stored.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416u)));
                sub_001E4B50(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 448u)));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branch)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                    // The count is multiplied, as signed 32-bit values, by the word that
                    // object+448 points to. LO and HI receive the sign-extended halves of the
                    // 64-bit product, but only its low 32 bits are stored at object+512. Example:
                    // a count of 6 and a word of 25 store 150.
                    long product = (long)((long)ctx->GetS32(22)) * (long)((long)ctx->GetS32(2));
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                }
                // Code 201 is stored at object+492 on this path; the zero path leaves that field
                // and +512 unwritten.
                ctx->SetS32(2, 201);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 512u), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 492u), ctx->GetU32(2));
            }
            else
            {
                // On a zero result, the count is discarded so the routine returns zero, and
                // sub_001E4B90 receives the same wrapped-address word.
                ctx->SetS32(3, 5308416);
                ctx->SetU64(22, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 1369600UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944416u)));
                sub_001E4B90(ctx, ram);
                // These two steps build a 32-bit argument for sub_002E90C0 from an upper half with
                // the lower 16 bits ORed in.
                ctx->SetS32(4, 1848049664);
                ctx->SetU64(31, 1369612UL);
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 30903UL));
                sub_002E90C0(ctx, ram);
            }
            // Both paths meet here: sub_00248BE0 gets the stack buffer and 2, then register 2 is
            // set to the count as the return value.
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 1369624UL);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            // The saved registers are reloaded from the same offsets they were stored at before
            // the frame is released. Changing one offset without the other would corrupt the
            // caller's registers.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>sub_0014E650 @ 0x0014E650</summary>
        public static unsafe void sub_0014E650(CpuContext* ctx, byte* ram)
        {
            // Same entry check as above; returning early skips the whole body.
            if (RuntimeDispatcher.CheckEntry(0x0014E650, ctx, ram)) { return; }
            // This is a 176-byte frame: the 128-bit saves occupy offsets 32 to 160, register 31
            // sits at offset 16, and the area below offset 16 is the buffer passed to the grid
            // calls.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(20));
            // Register 20 keeps the object pointer and register 22 the second argument. That
            // argument goes to sub_0014E2D0 for each cell and later serves as the word array of
            // the weighted sum.
            ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(16));
            ctx->SetU64(22, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(17));
            // As in sub_0014E4B0, object+492 goes to sub_00177320, and it is overwritten with 200
            // only on the nonzero path.
            ctx->SetS32(4, (int)(ctx->GetS32(20) + 492));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(19));
            ctx->SetS32(16, 5308416);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(30));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetU64(31, 1369748UL);
            // Register 30 keeps the constant base from register 16, since register 16 becomes the
            // row counter; the later wrapped read at offset -22880 uses it.
            ctx->SetU64(30, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00177320(ctx, ram);
            ctx->SetU64(31, 1369756UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294944416u)));
            sub_001E4AB0(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 36u)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 404u)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 400u)));
            // The field pairs are ordered as in sub_0014E4B0, but the first row stays in register
            // 23 instead of on the stack. Register 2/17 is the first column, 21 the last column,
            // 23 the first row and 19 the last row.
            ctx->F[4] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 32u)));
            ctx->F[1] = Ps2Float.Max(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(21, (int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Max(ctx->F[3], ctx->F[2]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(19, (int)ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Min(ctx->F[3], ctx->F[2]);
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
            ctx->SetS32(23, (int)ctx->GetFpuBits(0));
            ctx->SetU64(31, 1369832UL);
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00248AC0(ctx, ram);
            // An empty column range skips the grid. Unlike sub_0014E4B0, no count is kept and the
            // handler results are ignored.
            ctx->SetU64(3, ((ctx->GetS64(21) < ctx->GetS64(17)) ? 1UL : 0UL));
            bool branch;
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(16, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                do
                {
                    ctx->SetU64(2, ((ctx->GetS64(19) < ctx->GetS64(16)) ? 1UL : 0UL));
                    branch = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(18, (int)(ctx->GetS32(17) + 1));
                    if (!branch)
                    {
                        // Register 4 is pointed at the buffer before the inner loop and again at
                        // its end, because the setup for sub_0014E2D0 replaces it with the object
                        // pointer.
                        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        do
                        {
                            // For each cell, sub_00248E18 gets the buffer, column, row and 1, then
                            // sub_0014E2D0 gets the object, the buffer and the second argument.
                            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1369880UL);
                            ctx->SetS32(7, 1);
                            sub_00248E18(ctx, ram);
                            // The row is incremented before the comparison, so both bounds are
                            // inclusive as in sub_0014E4B0.
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1369900UL);
                            ctx->SetU64(6, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                            sub_0014E2D0(ctx, ram);
                            ctx->SetU64(2, ((ctx->GetS64(19) < ctx->GetS64(16)) ? 1UL : 0UL));
                            branch = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        } while (branch);
                    }
                    // The next column comes from register 18, and the row counter is reset from
                    // register 23 for each new column.
                    ctx->SetU64(17, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(2, ((ctx->GetS64(21) < ctx->GetS64(17)) ? 1UL : 0UL));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) { break; }
                    ctx->SetU64(16, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                } while (true);
            }
            ctx->SetU64(31, 1369936UL);
            // sub_0034BEB0's result picks the branch and fixes the return value: 1 when nonzero, 0
            // when zero.
            sub_0034BEB0(ctx, ram);
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            if (!branch)
            {
                // The word at object+452 only selects which of two assembled 32-bit constants goes
                // to sub_002E90C0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 452u)));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 1725825024);
                if (!branch)
                {
                    ctx->SetS32(4, -2132738048);
                    ctx->SetU64(31, 1369968UL);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 43469UL));
                    sub_002E90C0(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 1369984UL);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 56946UL));
                    sub_002E90C0(ctx, ram);
                }
                ctx->SetU64(31, 1369992UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 4294944416u)));
                sub_001E4B50(ctx, ram);
                ctx->SetS32(3, 5308416);
                // LO is cleared before the loop and read back as the result after it, so the Madd
                // calls build a running total there.
                ctx->LO = 0;
                // The word at base+20148 points to an array of entries. When that pointer is
                // nonzero, the signed word four bytes before it (4294967292 wraps to -4) is the
                // entry count; otherwise the count is zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20148u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branch)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u)));
                }
                // A count of zero or less skips the loop, leaving 0 in LO and therefore at
                // object+512.
                branch = ctx->GetS64(3) <= 0;
                ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                if (!branch)
                {
                    // Register 7 walks the entry array and register 5 walks the second argument's
                    // word array in step, while register 4 counts down from the entry count.
                    ctx->SetU64(7, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                    do
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0u)));
                        // A null entry adds nothing but still advances register 5, which keeps the
                        // two arrays aligned.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                        }
                        else
                        {
                            // A non-null entry is dereferenced, and its word is
                            // multiply-accumulated with the matching word from the second argument
                            // into LO via Ps2Mmi.Madd. Example: entries pointing at 3 and 5 with
                            // words 10 and 20 give 3*10+5*20 = 130.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0u)));
                            Ps2Mmi.Madd(ctx, 0, 2, 3);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                        }
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -1));
                        branch = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 4));
                    } while (branch);
                }
                // The low word of the total goes to object+512 and code 200 to object+492. Then
                // sub_00248BE0 gets the buffer and 2, and the routine returns 1.
                ctx->SetS32(2, 200);
                ctx->SetU64(3, (ulong)(ctx->LO));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 512u), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 492u), ctx->GetU32(2));
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 1370152UL);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, 1);
            }
            else
            {
                // On a zero result, sub_001E4B90 gets the wrapped-address word, sub_002E90C0 an
                // assembled constant and sub_00248BE0 the buffer and 2. The routine then returns 0
                // without writing object+492 or +512.
                ctx->SetU64(31, 1370108UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 4294944416u)));
                sub_001E4B90(ctx, ram);
                ctx->SetS32(4, 1848049664);
                ctx->SetU64(31, 1370120UL);
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 30903UL));
                sub_002E90C0(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 1370132UL);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Registers are restored from the offsets used when saving them. This frame's layout
            // differs from sub_0014E4B0's, so the two restore lists cannot be swapped.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
