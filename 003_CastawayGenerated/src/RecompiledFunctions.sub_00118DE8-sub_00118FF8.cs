/*
 * Two routines work on an emulated register file (ctx) and flat memory (ram). Each opens a
 * 160-byte stack frame, saves registers 16–23 and the return address, and leaves through
 * RuntimeDispatcher.OnReturn. Both treat the pointer passed in register 4 as a base with a pointer
 * table at offset 864 (two groups of 36 four-byte entries, 144 bytes per group) and a 36-word
 * table at offset 1152. sub_00118FF8 fills both tables from the results of its calls. sub_00118DE8
 * clears the 864 bytes before them and checks several status values. Unless one of them stops it,
 * it dispatches a handler for every pointer entry, calls sub_00117B90 for every word of the second
 * table, and calls sub_00119430 twice.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 17 serves as a stop flag: it is set to 1 when either of the first two check calls
    /// returns nonzero, and the flag skips all the work.
    /// </summary>
    public static void sub_00118DE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the body is skipped entirely, frame setup
        // included.
        if (RuntimeDispatcher.CheckEntry(0x118DE8u, ctx, ram)) return;
        // The frame's saves at offsets 16 through 144 are all undone before the frame is released.
        // Offsets 0–11 stay free as scratch for the clearing loop.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Register 5 is the row counter. Adding register 0 to itself is how this code produces
        // zero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18));
        // This is the row stride: 36 records of 12 bytes each give 432 bytes per row.
        ctx->SetS32(6, 432);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19));
        ctx->SetS32(18, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
        // The base argument is kept in register 19 because register 4 is reused as the record
        // counter and for call arguments.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23));
        // The return address must be saved because each nested call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        {
            // The row offset is row × 432, written to LO/HI as split 32-bit halves with the low
            // word copied to register 2. On entry the row is 0, so the first row starts at the
            // base.
            long result = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(6));
            ctx->LO = ((ulong)((int)result));
            ctx->HI = ((ulong)((int)(result >> 32)));
            ctx->SetS32(2, (int)result);
        }
        bool outerLoop;
        do
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            // Register 3 is the write cursor: base+0 for the first row and base+432 for the
            // second.
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(19));
            bool innerLoop;
            do
            {
                // The three zero words form a 12-byte zero record at frame offsets 0–11. It is
                // copied to the cursor as an unaligned doubleword plus a word, so the cursor need
                // not be 8-byte aligned.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
                // The test uses the counter after its increment, so counts 1 through 36 write 36
                // records.
                ctx->SetU64(2, (ctx->GetU64(4) < 36 ? 1UL : 0UL));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0u);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 0u);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetU32(8));
                innerLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 12);
            } while (innerLoop);
            // Rows are counted 1 and 2, so two rows totalling 864 bytes are cleared. The product
            // computed next is only needed while the loop continues.
            ctx->SetU64(2, (ctx->GetU64(5) < 2 ? 1UL : 0UL));
            outerLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
            {
                long result = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(6));
                ctx->LO = ((ulong)((int)result));
                ctx->HI = ((ulong)((int)(result >> 32)));
                ctx->SetS32(2, (int)result);
            }
        } while (outerLoop);
        // Adding this large constant wraps under 32-bit unsigned arithmetic, so the word is read
        // from just below the fixed address in register 18. The pointer is reread later because
        // register 16 gets reused.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294944420u)));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x118E88u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00123C70(ctx, ram);
        // The second check runs only when the first returns zero. It receives the pointer plus 264
        // and the value 3.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(17, 1);
        }
        else
        {
            ctx->SetS32(4, ctx->GetS32(16) + 264);
            ctx->SetU64(31, 0x118E9Cu);
            ctx->SetS32(5, 3);
            sub_001249A0(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(17, 1);
            }
        }
        bool skip = !(ctx->GetU64(17) == ctx->GetU64(0));
        // Register 16 is restored ahead of the branch so the skip path has it. The work path
        // overwrites it again and restores it once more at its end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        if (!skip)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294944420u)));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 0x118EBCu);
            ctx->SetS32(4, ctx->GetS32(4) + 76);
            // The third check uses the same pointer plus 76 and the value 7. A nonzero result goes
            // straight to the work with start group 0. A zero result first consults the status
            // words read below.
            sub_001249A0(ctx, ram);
            bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            bool done = false;
            if (!found)
            {
                // Register 4 keeps the fixed address so that the status pointer below it can be
                // reread later, after register 3 is replaced.
                ctx->SetS32(3, 5308416);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944384u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 208u)));
                // If the word at 208 or at 216 is nonzero, register 2 is left at 1. Otherwise the
                // sign-extended halfword at 90 decides, and the unsigned compare with zero makes
                // any nonzero value, negative ones included, count as busy.
                bool first = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!first)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 216u)));
                    bool second = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!second)
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 90u)));
                        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                    }
                }
                bool busy = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
                // A busy state ends the routine without any work.
                if (busy)
                {
                    done = true;
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4294944384u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 220u)));
                    // If the word at 220 is nonzero, register 2 is cleared and the routine
                    // proceeds. Only when that word is zero can a nonzero word at 196 stop it. For
                    // example, 220=0 with 196=5 stops, while 220=1 proceeds whatever 196 holds.
                    bool third = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!third)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 196u)));
                        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                    }
                    bool pending = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
                    if (pending)
                    {
                        done = true;
                    }
                    else
                    {
                        // This sets start group 0, the same start used when the third check
                        // returned nonzero.
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
            if (!done)
            {
                // Register 20 points at the pointer table and register 21 at the word table that
                // follows it at base+1152.
                ctx->SetS32(20, ctx->GetS32(19) + 864);
                ctx->SetS32(21, ctx->GetS32(19) + 1152);
                ctx->SetS32(23, 4849664);
                ctx->SetS32(22, 144);
                {
                    // The group offset is group × 144: group 0 gives 0 and group 1 gives 144,
                    // covering entries base+864 through base+1151.
                    long result = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(22));
                    ctx->LO = ((ulong)((int)result));
                    ctx->HI = ((ulong)((int)(result >> 32)));
                    ctx->SetS32(2, (int)result);
                }
                bool groupLoop;
                do
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(3) + 1);
                    ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20));
                    // The first entry is loaded before the loop and each later one after the count
                    // test. That way exactly 36 entries are read per group, with no read past the
                    // group's end.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                    while (true)
                    {
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        // Each entry is dispatched through the table addressed by its word at
                        // offset 20. The signed halfword at 88 is added to the entry pointer to
                        // form the register 4 argument, and the word at 92 is the target passed to
                        // CallIndirect.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 88u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 92u)));
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        ctx->SetU64(31, 0x118F5Cu);
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        // Register 17 counts calls 1 through 36. Register 16 was advanced before
                        // the call, so it already points at the next entry.
                        ctx->SetU64(2, (ctx->GetU64(17) < 36 ? 1UL : 0UL));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                    }
                    // Register 18 held group+1 across the calls, so exactly groups 0 and 1 are
                    // processed.
                    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(3) < 2 ? 1UL : 0UL));
                    groupLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
                    {
                        long result = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(22));
                        ctx->LO = ((ulong)((int)result));
                        ctx->HI = ((ulong)((int)(result >> 32)));
                        ctx->SetS32(2, (int)result);
                    }
                } while (groupLoop);
                ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // This loop has the same shape over the 36 words at base+1152. Each word goes to
                // sub_00117B90 in register 4, with FPU register 12 reloaded from below register 23
                // (a wrapping add) before every call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                while (true)
                {
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 4294966724u)));
                    ctx->SetU64(31, 0x118F98u);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    sub_00117B90(ctx, ram);
                    ctx->SetU64(2, (ctx->GetU64(17) < 36 ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                }
                ctx->SetS32(16, 1);
                // Register 5 carries the step index, 0 on the first call and 1 on the second.
                // Register 4 is reloaded with the base before each call.
                ctx->SetS32(5, ctx->GetS32(16) + -1);
                bool stepLoop;
                do
                {
                    ctx->SetU64(31, 0x118FB8u);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00119430(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, (ctx->GetU64(16) < 3 ? 1UL : 0UL));
                    stepLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(16) + -1);
                } while (stepLoop);
                // This restores register 16, which the work loops used as a cursor.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            }
        }
        // Restores registers 17–23 and 31, releases the 160 bytes and hands the saved return
        // address to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Fills the pointer table at base+864 and the word table at base+1152 that sub_00118DE8 walks,
    /// then passes the base to sub_001191B8.
    /// </summary>
    public static void sub_00118FF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x118FF8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Two bit patterns are moved through register 1 into FPU registers 0 and 1, then stored as
        // raw words at base+8440 and base+8444 before sub_00124208 is called with the base still
        // in register 4.
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19));
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
        // Register 21 points at the pointer table that the object loop fills.
        ctx->SetS32(21, ctx->GetS32(19) + 864);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23));
        // The return address is saved because every call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 8440u), ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x119044u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 8444u), ctx->GetFpuBits(1));
        sub_00124208(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(19) + 1152);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(3) + 1);
        bool outerLoop;
        do
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            bool innerLoop;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < 36 ? 1UL : 0UL));
                innerLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
            } while (innerLoop);
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) < 2 ? 1UL : 0UL));
            outerLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(3) + 1);
        } while (outerLoop);
        // Register 17 walks the word table from base+1152 in 4-byte steps. Register 16 is the slot
        // index.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        bool slotLoop;
        do
        {
            // The frame's lowest 16 bytes are a scratch buffer, passed to sub_00119D58 along with
            // the base and the index. The index is read before its increment, so the first call
            // gets 0.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x11909Cu);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            sub_00119D58(ctx, ram);
            ctx->SetS32(1, 1092616192);
            // FPU register 12 gets the same bit pattern stored at base+8440, and register 13 gets
            // a second constant. sub_001243C8 receives the base, the scratch buffer and 1, and its
            // register 2 result goes into the current slot.
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1190BCu);
            ctx->SetS32(6, 1);
            sub_001243C8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(2));
            // Register 16 was incremented before the calls, so the test stops after slots 0
            // through 35. That fills 144 bytes, ending at base+1296.
            ctx->SetU64(2, (ctx->GetU64(16) < 36 ? 1UL : 0UL));
            slotLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(17) + 4);
        } while (slotLoop);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // Each group uses 2160 bytes of 60-byte records (36 × 60) starting at base+1296, plus 144
        // bytes of pointer table.
        ctx->SetS32(23, 2160);
        ctx->SetS32(22, 144);
        {
            long result = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(23));
            ctx->LO = ((ulong)((int)result));
            ctx->HI = ((ulong)((int)(result >> 32)));
            ctx->SetS32(2, (int)result);
        }
        bool groupLoop;
        do
        {
            {
                long result = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(22));
                ctx->LO = ((ulong)((int)result));
                ctx->HI = ((ulong)((int)(result >> 32)));
                ctx->SetS32(4, (int)result);
            }
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(20, ctx->GetS32(3) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + 1296);
            // Register 16 is the table slot (base+864+group×144) and register 17 is the record
            // (base+1296+group×2160). For example, group 1, object 2 gives record
            // base+1296+2160+120 = base+3576 and slot base+864+144+8 = base+1016.
            ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(21));
            ctx->SetS32(17, ctx->GetS32(19) + ctx->GetS32(2));
            bool objectLoop;
            do
            {
                ctx->SetU64(31, 0x119100u);
                // sub_003BD250's result goes to sub_003BFC60 with 976, 16 and two zeros. That
                // call's result goes to sub_00192448 along with the current record, and the
                // register 2 value it returns is what the slot receives.
                sub_003BD250(ctx, ram);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, 16);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x119118u);
                ctx->SetS32(5, 976);
                sub_003BFC60(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x119124u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00192448(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(17) + 60);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(2));
                // This uses the same dispatch shape as sub_00118DE8, but through the halfword at
                // 112 and the word at 116 of the table at offset 20.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 112u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 116u)));
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetU64(31, 0x119140u);
                RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                // The object pointer is reread from the slot because the indirect call can change
                // register 2. The object's index within its group is then written at object offset
                // 964.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x119158u);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 964u), ctx->GetU32(18));
                // sub_00119C30 gets the scratch buffer, the base and the index. sub_001925F0 then
                // gets the object and the same buffer.
                sub_00119C30(ctx, ram);
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x11916Cu);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_001925F0(ctx, ram);
                // Register 18 ends the group after 36 objects, and register 3 takes the next group
                // number.
                ctx->SetU64(2, (ctx->GetU64(18) < 36 ? 1UL : 0UL));
                objectLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
            } while (objectLoop);
            // Two groups give 72 objects. The product computed next is the following group's
            // record offset: 0 for the first group, 2160 for the second.
            ctx->SetU64(2, (ctx->GetU64(3) < 2 ? 1UL : 0UL));
            groupLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
            {
                long result = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(23));
                ctx->LO = ((ulong)((int)result));
                ctx->HI = ((ulong)((int)(result >> 32)));
                ctx->SetS32(2, (int)result);
            }
        } while (groupLoop);
        ctx->SetU64(31, 0x11918Cu);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001191B8(ctx, ram);
        // Restores registers 16–23 and 31 and releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
