/*
 * Seven routines that work on guest memory through CpuContext registers: register 29 is the stack
 * pointer, register 31 the return address, register 0 a constant zero, arguments arrive in
 * registers 4 to 6 and results leave in register 2. sub_003DC2B0 and sub_003DC378 are mirror
 * images: each moves a byte count between a caller buffer and an object buffer whose base sits at
 * offset 28 and whose cursor at offset 32 they advance. Counts under 5 are copied inline through a
 * jump table, and larger counts go to sub_00463750. The rest set up or tear down objects and their
 * sub-objects at offsets 20, 24 or 32. sub_003DC510 zeroes the word at offset 48, sub_003DC5C0
 * sets it on success, and sub_003DC558 tests it before tearing down. Each routine opens with a
 * RuntimeDispatcher.CheckEntry guard and closes by restoring the saved registers and calling
 * OnReturn with register 31.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies register 6 bytes out of the object in register 4, starting at its cursor, into the
    /// destination in register 5, and returns the count in register 2. It returns 0 without moving
    /// the cursor when the destination is zero.
    /// </summary>
    public static unsafe void sub_003DC2B0(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has already handled this entry, so the body must not
        // run.
        if (RuntimeDispatcher.CheckEntry(0x003DC2B0u, ctx, ram)) { return; }

        // Reserves a 32-byte frame: register 16 is saved at offset 16 and register 31 at offset 0,
        // and both are restored in that layout before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Tested before register 16 is loaded, so a zero destination skips both the cursor update
        // and the copy.
        bool cond1 = ctx->GetU64(9) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (cond1)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 32u)));
            ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 28u)));
            // The comparison is unsigned, so a count with its top bit set counts as large and goes
            // to sub_00463750 rather than the table.
            ctx->SetU64(5, ctx->GetU64(16) < 5UL ? 1UL : 0UL);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
            // The cursor is advanced before any byte moves: with cursor 100 and count 3, offset 32
            // becomes 103 and the source is base plus 100.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 32u, ctx->GetU32(2));
            bool cond2 = ctx->GetU64(5) == ctx->GetU64(0);
            // Source address is the base at offset 28 plus the cursor value read before the
            // update.
            ctx->SetS32(6, ctx->GetS32(4) + ctx->GetS32(3));
            if (!cond2)
            {
                // Table slot address is 0x00500000 minus 6032 plus count times 4; for count 3 the
                // word at table start plus 12 gives the jump target.
                ctx->SetS32(2, 0x00500000);
                ctx->SetS32(3, unchecked((int)ctx->GetU32(16) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -6032);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                uint target = ctx->GetU32(4);
                // Known targets map to entries 0 to 4, and the blocks below fall through, so entry
                // k copies 4 minus k bytes and entry 4 copies none.
                int entry = target switch
                {
                    0x003DC328u => 0,
                    0x003DC338u => 1,
                    0x003DC348u => 2,
                    0x003DC358u => 3,
                    0x003DC360u => 4,
                    _ => -1,
                };
                if (entry < 0)
                {
                    // An unlisted target is handed to the dispatcher, and this routine returns at
                    // once without restoring its frame itself.
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
                }
                if (entry <= 0)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    // The first byte is written through register 9, and register 7 is set one past
                    // it so the later blocks keep writing from register 7.
                    ctx->SetS32(7, ctx->GetS32(9) + 1);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(9), (byte)ctx->GetU32(2));
                }
                if (entry <= 1)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(2));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                }
                if (entry <= 2)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(2));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                }
                if (entry <= 3)
                {
                    // The final byte needs no pointer increments because no block follows it.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(2));
                }
                // Returns the count; the copied bytes themselves are not reported.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // Sets up the call as destination in register 4, source in register 5 and count in
                // register 6, with register 31 holding the address following the call, as before
                // every call in this document.
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003DC320UL);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Mirror of sub_003DC2B0: writes register 6 bytes from the source in register 5 into the
    /// object in register 4 at its cursor, advances the cursor, and returns the count. Unlike
    /// sub_003DC2B0 it has no zero check on the buffer pointer.
    /// </summary>
    public static unsafe void sub_003DC378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC378u, ctx, ram)) { return; }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(16) < 5UL ? 1UL : 0UL);
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u)));
        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(2));
        bool cond1 = ctx->GetU64(3) == ctx->GetU64(0);
        // Destination is the base at offset 28 plus the old cursor; the cursor at offset 32 has
        // already been advanced by the count.
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
        if (!cond1)
        {
            ctx->SetS32(2, 0x00500000);
            ctx->SetS32(3, unchecked((int)ctx->GetU32(16) << 2));
            // Uses a different table than sub_003DC2B0 (0x00500000 minus 6000), whose entries
            // point at this routine's own copy blocks.
            ctx->SetS32(2, ctx->GetS32(2) + -6000);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            uint target = ctx->GetU32(4);
            int entry = target switch
            {
                0x003DC3E0u => 0,
                0x003DC3F0u => 1,
                0x003DC400u => 2,
                0x003DC410u => 3,
                0x003DC418u => 4,
                _ => -1,
            };
            if (entry < 0)
            {
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return;
            }
            if (entry <= 0)
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                // Register 7 becomes the source pointer after the first byte, and register 5 the
                // advancing destination.
                ctx->SetS32(7, ctx->GetS32(8) + 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            }
            if (entry <= 1)
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            }
            if (entry <= 2)
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            }
            if (entry <= 3)
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // Argument order for sub_00463750 matches sub_003DC2B0's call: register 4 is the
            // object-buffer destination, register 5 the source, register 6 the count.
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003DC3D8UL);
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores one address at offset 24 of the object in register 4, runs sub_003E0330 and then
    /// sub_003E02A8 with argument 2 on the sub-object at offset 32, and stores a second address at
    /// offset 24. When bit 0 of register 5 is set, it finally passes the object to sub_003C0480.
    /// </summary>
    public static unsafe void sub_003DC430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC430u, ctx, ram)) { return; }

        // A 64-byte frame holds registers 18, 17 and 16 at offsets 16, 32 and 48, and register 31
        // at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 0x00500000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -6800);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(17, ctx->GetS32(18) + 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Written before the two sub-object calls, which therefore run while offset 24 holds the
        // 0x00500000 minus 6800 value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(2));
        ctx->SetU64(31, 0x003DC464UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E0330(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003DC470UL);
        ctx->SetS32(5, 2);
        sub_003E02A8(ctx, ram);
        ctx->SetS32(2, 0x00500000);
        // Only bit 0 of the second argument is tested, so a value of 2 does not trigger
        // sub_003C0480 but 3 does.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + -6160);
        bool cond1 = ctx->GetU64(16) == ctx->GetU64(0);
        // Replaces the value at offset 24 with 0x00500000 minus 6160 whether or not sub_003C0480
        // is called.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(2));
        if (!cond1)
        {
            ctx->SetU64(31, 0x003DC48CUL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores an address at offset 0 of the object in register 4, calls sub_003DC908 on the
    /// sub-object at offset 24 with argument 2, then calls it on the object itself, passing the
    /// caller's register 5 through unchanged.
    /// </summary>
    public static unsafe void sub_003DC4C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC4C0u, ctx, ram)) { return; }

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 0x00500000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -6976);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The address is written before either call, so both sub_003DC908 calls see it at offset
        // 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        ctx->SetU64(31, 0x003DC4F0UL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003DC4FCUL);
        // Register 17 kept the caller's second argument across the first call, which was given the
        // constant 2 instead.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DC908(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003E1D90 on the object in register 4 and on its sub-object at offset 20, clears
    /// the words at offsets 48, 56, 60 and 64, and returns the object pointer in register 2.
    /// </summary>
    public static unsafe void sub_003DC510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC510u, ctx, ram)) { return; }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003DC524UL);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 4 still holds the caller's object pointer here; register 16 keeps a copy for
        // the second call and for the stores that follow.
        sub_003E1D90(ctx, ram);
        ctx->SetU64(31, 0x003DC52CUL);
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        sub_003E1D90(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Register 0 supplies the zero; offset 48 is the word sub_003DC558 tests and sub_003DC5C0
        // sets on success.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds 48 to register 29 and continues in sub_003DC558, whose first step subtracts 48 again,
    /// so that routine's frame starts at the incoming register 29 value.
    /// </summary>
    public static unsafe void sub_003DC550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC550u, ctx, ram)) { return; }

        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_003DC558(ctx, ram);
    }

    /// <summary>
    /// Teardown counterpart of sub_003DC510: calls sub_003DC6C0 when offset 48 is nonzero, runs
    /// sub_003E1DD8 with argument 2 on the sub-object at offset 20 and then on the object, and
    /// calls sub_003C0480 on the object when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_003DC558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC558u, ctx, ram)) { return; }

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
        bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_003DC6C0 receives the same object and second argument this routine was given,
        // because registers 4 and 5 are unchanged at that point.
        if (!cond1)
        {
            ctx->SetU64(31, 0x003DC580UL);
            sub_003DC6C0(ctx, ram);
        }
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        ctx->SetU64(31, 0x003DC58CUL);
        ctx->SetS32(5, 2);
        // Sub-objects are handled in the reverse of sub_003DC510's order: offset 20 first, then
        // the object itself.
        sub_003E1DD8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003DC598UL);
        ctx->SetS32(5, 2);
        sub_003E1DD8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!cond2)
        {
            ctx->SetU64(31, 0x003DC5ACUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Prepares the object in register 4 for a count n in register 5 and returns 1 in register 2 on
    /// success and 0 on failure. It obtains a block of (n + 1) times 4 bytes through sub_003BD250
    /// and sub_003BFB58, keeps it at offset 52, and runs sub_003E1E38 on the object and on its
    /// sub-object at offset 20. On success it records n + 1 at offset 48. On failure it releases
    /// whatever was obtained and returns 0.
    /// </summary>
    public static unsafe void sub_003DC5C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC5C0u, ctx, ram)) { return; }

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003DC5E8UL);
        // Register 19 holds n + 1 for the allocation size and for the value stored at offset 48;
        // for n = 7 the size is 32 bytes and offset 48 becomes 8.
        ctx->SetS32(19, ctx->GetS32(16) + 1);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)ctx->GetU32(19) << 2));
        ctx->SetU64(31, 0x003DC5F8UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetS32(3, 1);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Offset 56 set to 1 marks the block at offset 52 as needing release if a later step
        // fails.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003DC614UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetU32(2));
        // First sub_003E1E38 gets the object with n in both registers 5 and 6; its result in
        // register 18 is the success flag for the object itself.
        sub_003E1E38(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        ctx->SetU64(31, 0x003DC628UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Second call targets the sub-object at offset 20 with register 6 zero; its result in
        // register 16 is that sub-object's success flag.
        sub_003E1E38(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u)));
        bool finished = false;
        // Success requires a nonzero block at offset 52 and nonzero results from both sub_003E1E38
        // calls; any failure reloads offset 56 into register 2 to decide whether the block must be
        // released.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u)));
        }
        else if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u)));
        }
        else
        {
            bool cond1 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!cond1)
            {
                // On success offset 48 gets n + 1 and offsets 44 and 40 are cleared; register 2
                // already holds the return value 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
                finished = true;
            }
            else
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u)));
            }
        }
        if (!finished)
        {
            // Releases the block through sub_003BD250 and sub_003BFF60, handing over the pointer
            // stored at offset 52, then clears offsets 52 and 56 so no stale pointer remains.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x003DC66CUL);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u)));
                ctx->SetU64(31, 0x003DC678UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(0));
            }
            // Each sub_003E1E38 that succeeded is undone with sub_003E1EA0, first on the object,
            // then on the sub-object at offset 20.
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x003DC690UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003E1EA0(ctx, ram);
            }
            bool cond2 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond2)
            {
                ctx->SetU64(31, 0x003DC6A0UL);
                ctx->SetS32(4, ctx->GetS32(17) + 20);
                sub_003E1EA0(ctx, ram);
                // Sets register 2 to 0 again after the call so the failure result does not depend
                // on what sub_003E1EA0 leaves there.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // Registers 16 to 19 and 31 are restored from the 80-byte frame before the frame is
        // released and control returns.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
