/*
 * Three routines work on one object whose address arrives in register 4, using CpuContext as a
 * MIPS register file and reaching guest memory in ram through Ps2Memory. sub_00203510 zeroes the
 * object's fields, runs setup calls for its embedded parts, creates a shared slot at 4784128 +
 * 0x2598 only if it is still zero, and returns the object in register 2. sub_00203650 tears the
 * object down: it dispatches code 3 to the entries of the pointer list at +0xb0, then empties that
 * list. It passes the nonzero start pointers of the lists at +0xb0, +0xa0 and +0x0 to
 * sub_003C0540, and passes the object to sub_003C0480 when bit 0 of register 5 is set.
 * sub_00203868 runs the same code-3 dispatch, detaches the +0xb0 list into a stack copy and hands
 * its start pointer to sub_003C0540. Each routine saves the callee-saved registers it uses in a
 * stack frame and restores them before OnReturn.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // ---------------------------------------------------------------
    // sub_00203510
    // ---------------------------------------------------------------
    public static unsafe void sub_00203510(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no frame is built and no register
        // or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00203510, ctx, ram)) return;

        // Register 29 is the stack pointer. The 0x60-byte frame holds 128-bit copies of registers
        // 16 and 17 at +80 and +64 and the return address at +48, and the matching add before
        // OnReturn releases it.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -0x0060L));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 80UL), ctx->GetVec(16));
        // 4980736 minus 16240 gives 4964496, the word stored at object+0x21EC before the first
        // setup call; sub_00203650 writes the same value back there.
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -16240L));
        // Adding register 0, which the MIPS register file holds at zero, is a plain copy. Register
        // 16 keeps the object pointer across the later calls, because callees do not preserve
        // argument registers.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 64UL), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 48UL), ctx->GetU64(31));
        ctx->SetS32(5, (int)((long)ctx->GetS32(16) + 0x0060L));
        // The words at object+0, +4 and +8 start as zero. sub_00203650 reads +0 and +4 as the
        // start and end of a list and calls sub_003C0540 only when +0 is nonzero, so an unused
        // list is skipped there.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(16), ctx->GetU32(0));
        ctx->SetS32(6, 32);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 4UL), ctx->GetU32(0));
        ctx->SetS32(4, (int)((long)ctx->GetS32(16) + 0x0058L));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 8UL), ctx->GetU32(0));
        // Register 17 is callee-saved, so 4784128 survives the calls below and serves as the base
        // of the shared slot at +0x2598.
        ctx->SetS32(17, 4784128);
        // Register 31 receives the address where execution resumes after the callee; every call
        // below is preceded by such a store.
        ctx->SetU64(31, 2110800UL);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 0x21ECUL), ctx->GetU32(2));
        // Arguments here: register 4 = object+0x58, register 5 = object+0x60, register 6 = 32.
        sub_002631B0(ctx, ram);
        // Offsets 0xa0 and 0xb0 each get three zeroed words (+0, +4, +8). The teardown reads +0
        // and +4 of both as start and end pointers, so both lists begin empty.
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 160UL), ctx->GetU32(0));
        ctx->SetS32(3, (int)((long)ctx->GetS32(16) + 0xa0L));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8UL), ctx->GetU32(0));
        ctx->SetS32(4, (int)((long)ctx->GetS32(16) + 0xb0L));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL), ctx->GetU32(0));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 176UL), ctx->GetU32(0));
        // 4980736 minus 16208 gives 4964528. It is stored at object+0xc4 (196) before object+0xc4
        // is passed to sub_001EF7A8, and the teardown rewrites the same value there.
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -16208L));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 8UL), ctx->GetU32(0));
        ctx->SetS32(3, (int)((long)ctx->GetS32(16) + 0xc4L));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 4UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 196UL), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 192UL), ctx->GetU32(0));
        ctx->SetU64(31, 2110864UL);
        // Register 3 is object+0xc4 at this point, so this halfword lands at object+0x148.
        Ps2Memory.Write16(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 132UL), unchecked((ushort)ctx->GetU32(0)));
        sub_001EF7A8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 332UL), ctx->GetU32(0));
        ctx->SetS32(4, (int)((long)ctx->GetS32(16) + 0x158L));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 336UL), ctx->GetU32(0));
        ctx->SetU64(31, 2110884UL);
        Ps2Memory.Write16(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 340UL), unchecked((ushort)ctx->GetU32(0)));
        // Called with register 4 = object+0x158 after the words at 0x14c and 0x150 and the
        // halfword at 0x154 are cleared. sub_00203650 later passes the same address with code 2 to
        // sub_00350010.
        sub_0034FFD8(ctx, ram);
        // Register 3 = object+0x180. The seven words at +8200 to +8224 and the word at +0x2064 are
        // cleared relative to it, then object+0x180 is passed to sub_0024FAA8.
        ctx->SetS32(3, (int)((long)ctx->GetS32(16) + 0x180L));
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8200UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8204UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8208UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8212UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8216UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8220UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8224UL), ctx->GetU32(0));
        ctx->SetU64(31, 2110928UL);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 0x2064UL), ctx->GetU32(0));
        sub_0024FAA8(ctx, ram);
        ctx->SetU64(31, 2110936UL);
        // Passes object+0x21e8, the word just before the constant stored at +0x21EC.
        ctx->SetS32(4, (int)((long)ctx->GetS32(16) + 0x21e8L));
        sub_001E3128(ctx, ram);
        // Clears 36 halfwords, walking downward. The first store hits object+0x56 and the counter
        // runs from 35 down to 0, so the last store hits 0x56 - 35*2 = 0x10 and bytes 0x10 to 0x57
        // end up zero. The test comes after the decrement, which is why a count of 35 gives 36
        // stores.
        ctx->SetS32(3, 35);
        ctx->SetS32(2, (int)((long)ctx->GetS32(16) + 0x56L));
        do {
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU64(2), unchecked((ushort)ctx->GetU32(0)));
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + -1));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -2));
        } while (ctx->GetS64(3) >= 0L);
        ctx->SetS32(2, 1);
        ctx->SetU64(31, 2110980UL);
        // The halfword at object+0x34 is set to 1.
        Ps2Memory.Write16(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 52UL), unchecked((ushort)ctx->GetU32(2)));
        sub_001DDD08(ctx, ram);
        ctx->SetU64(31, 2110988UL);
        // Whatever sub_001DDD08 leaves in register 2 becomes the argument of sub_001B42E0.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001B42E0(ctx, ram);
        // The shared slot is filled lazily. Only when it reads zero is sub_003C03B0 called with
        // 296; that result goes to sub_0024FC08, whose register 2 result is stored back into the
        // slot. Later calls find the slot nonzero and skip this block.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 0x2598UL)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2111008UL);
            ctx->SetS32(4, 296);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2111016UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0024FC08(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 0x2598UL), ctx->GetU32(2));
        }
        ctx->SetU64(31, 2111028UL);
        // The slot is read again from memory, so both paths pass its current value to
        // sub_001FC830.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 0x2598UL)));
        sub_001FC830(ctx, ram);
        // Register 2 returns the object pointer to the caller.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores registers 17, 16 and 31 from the slots the prologue used, then pops the 0x60
        // bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 64UL)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 80UL)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 48UL)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 0x0060L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // ---------------------------------------------------------------
    // sub_00203650
    // ---------------------------------------------------------------
    public static unsafe void sub_00203650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00203650, ctx, ram)) return;

        // The 0x80-byte frame saves registers 16 to 22 as 128-bit values and the return address at
        // offset 0.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -0x80L));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 96UL), ctx->GetVec(17));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -16240L));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 32UL), ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 112UL), ctx->GetVec(16));
        ctx->SetS32(3, (int)((long)ctx->GetS32(17) + 0xb0L));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 80UL), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 64UL), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 48UL), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 16UL), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU64(29), ctx->GetU64(31));
        // Writes 4964496 (4980736 - 16240) back to object+0x21EC, the value sub_00203510 stores
        // there, before any entry handler runs.
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 0x21ECUL), ctx->GetU32(2));
        // Register 16 is a cursor over the pointer array whose start is the word at object+0xb0;
        // the end comes from object+0xb4. Equal start and end means there are no entries, and the
        // handler loop is skipped.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 176UL)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL)));
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        // Register 21 keeps the second argument; only its bit 0 is used later, through register
        // 22, to decide whether the object is passed to sub_003C0480.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!listEmpty)
        {
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
            do
            {
                // Zero entries are skipped, but the cursor still advances past them.
                bool entryNull = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!entryNull)
                {
                    // For a nonzero entry, the word at the entry points to a table. The table's
                    // signed halfword at +8 is added to the entry to form register 4, its word at
                    // +12 is the call target, and register 5 carries 3. Example: entry 0x1000 with
                    // halfword -8 calls the target with register 4 = 0xFF8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 8UL)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 12UL)));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 2111164UL);
                    ctx->SetS32(4, (int)((long)ctx->GetS32(6) + (long)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // The end is read from object+0xb4 again on every pass, so a handler that moves
                // the end changes where the walk stops. The stop test is exact equality after a
                // 4-byte step.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(18) + 4UL)));
                ctx->SetS32(16, (int)((long)ctx->GetS32(16) + 4L));
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
            } while (true);
        }
        // Captures the list's start (register 19) and end (register 18) as they stand after the
        // handlers, then calls sub_00463750 with start, end and 0 in registers 4, 5 and 6.
        ctx->SetS32(16, (int)((long)ctx->GetS32(17) + 0xb0L));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 176UL)));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 4UL)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Bit 0 of the second argument is copied to register 22 here, before register 21 is
        // reused.
        ctx->SetU64(22, ctx->GetU64(21) & 1UL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2111216UL);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        // From here on register 21 holds object+0xa0.
        ctx->SetS32(21, (int)((long)ctx->GetS32(17) + 0xa0L));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 4UL)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // Advances register 3 from sub_00463750's result in 4-byte strides until it is no longer
        // below the current end.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)((long)ctx->GetS32(17) + 0x158L));
        if (!notBelow)
        {
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 4UL)));
        // New end = current end - (saved end - saved start). If no handler moved the list, this
        // equals the start and leaves the list empty; for example, start 0x2000 and end 0x2010
        // give 0x2010 - 0x10 = 0x2000.
        ctx->SetS32(3, (int)((long)ctx->GetS32(18) - (long)ctx->GetS32(19)));
        // sub_00350010 receives object+0x158, which was placed in register 4 earlier, and 2.
        ctx->SetS32(5, 2);
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) - (long)ctx->GetS32(3)));
        ctx->SetU64(31, 2111296UL);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 4UL), ctx->GetU32(2));
        sub_00350010(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 176UL)));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -16208L));
        // Writes 4964528 back to object+0xc4, the value the initializer stores there.
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 196UL), ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(20) + 4UL)));
        // Three cleanup blocks follow, for the lists at +0xb0, +0xa0 and, after sub_00203430,
        // +0x0. Each steps a cursor from start toward end, then reloads the start word and passes
        // it to sub_003C0540 only when it is nonzero.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(20)));
        }
        else
        {
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(20)));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // The +0xa0 start is read into register 3 on both paths; after the call it must be
            // read again, because the callee does not preserve register 3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 0xa0UL)));
        }
        else
        {
            ctx->SetU64(31, 2111380UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 0xa0UL)));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(21) + 4UL)));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(21)));
        }
        else
        {
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(21)));
        }
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2111452UL);
            sub_003C0540(ctx, ram);
        }
        ctx->SetU64(31, 2111460UL);
        // The object is passed to sub_00203430 before its +0x0 list is examined; sub_00203868
        // makes the same call.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00203430(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
        }
        else
        {
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            } while (true);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
        }
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2111532UL);
            sub_003C0540(ctx, ram);
        }
        // Register 16 is reloaded from the frame before the branch and again after sub_003C0480,
        // so it holds the caller's value on both paths. When bit 0 is clear, the object is not
        // passed to sub_003C0480.
        bool keepSelf = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 112UL)));
        if (!keepSelf)
        {
            ctx->SetU64(31, 2111548UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 112UL)));
        }
        // Restores registers 17 to 22 and the return address, then pops 0x80 bytes; register 2 is
        // not set as a result.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 96UL)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 80UL)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 64UL)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 48UL)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 32UL)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 16UL)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU64(29)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 0x0080L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---------------------------------------------------------------
    // sub_00203868
    // ---------------------------------------------------------------
    public static unsafe void sub_00203868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00203868, ctx, ram)) return;

        // The 0x70-byte frame saves registers 16 to 18 at +96, +80 and +64 and the return address
        // at +48. Offsets 0 to 8 serve below as a three-word holding area.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -0x70L));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 80UL), ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 96UL), ctx->GetVec(16));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 64UL), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 48UL), ctx->GetU64(31));
        ctx->SetU64(31, 2111628UL);
        // Register 4 = 5308416 + 0x4bb0 = 5327792 is passed to sub_00326450 before the object is
        // touched.
        ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 0x4bb0L));
        sub_00326450(ctx, ram);
        // Register 16 holds 5308416 so the global word at 5308416 - 0x5964 can be read twice. It
        // is read from memory again for sub_0021F158, so that call gets the value current after
        // sub_0021EE60 returns.
        ctx->SetS32(16, 5308416);
        ctx->SetU64(31, 2111640UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00203430(ctx, ram);
        ctx->SetU64(31, 2111648UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetS32(16) + -0x5964L)));
        sub_0021EE60(ctx, ram);
        ctx->SetU64(31, 2111656UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetS32(16) + -0x5964L)));
        sub_0021F158(ctx, ram);
        ctx->SetS32(3, (int)((long)ctx->GetS32(17) + 0xb0L));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 176UL)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL)));
        // This is the same handler walk as in sub_00203650: entries are dispatched with code 3,
        // zero entries are skipped, and the end is re-read at every step. Both branches leave the
        // list start in register 3.
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        if (listEmpty)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 176UL)));
        }
        else
        {
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
            do
            {
                bool entryNull = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!entryNull)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 8UL)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 12UL)));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 2111716UL);
                    ctx->SetS32(4, (int)((long)ctx->GetS32(6) + (long)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(18) + 4UL)));
                ctx->SetS32(16, (int)((long)ctx->GetS32(16) + 4L));
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
            } while (true);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 176UL)));
        }
        // Moves the list's start, end and third word (object+176, +180, +184) to the stack at +0,
        // +4 and +8, and zeroes all three object fields. The object therefore holds an empty list
        // before the old storage is handed off.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 184UL)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 180UL)));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 184UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 8UL), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 176UL), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 4UL), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 180UL), ctx->GetU32(0));
        // Steps register 3 from start toward end in 4-byte strides; register 5 points at the stack
        // copy.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!notBelow)
        {
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4L));
            } while (true);
        }
        // The detached start pointer is passed to sub_003C0540 only when it is nonzero; register
        // 16 is restored from the frame on both paths.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 0UL)));
        bool bufferNull = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 96UL)));
        if (!bufferNull)
        {
            ctx->SetU64(31, 2111828UL);
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 96UL)));
        }
        // Restores registers 17, 18 and the return address, then pops 0x70 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 80UL)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 64UL)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 48UL)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 0x0070L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
