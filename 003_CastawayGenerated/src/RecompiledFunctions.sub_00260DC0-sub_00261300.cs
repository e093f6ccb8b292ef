/*
 * Works on small records in the emulated RAM. Each record keeps an address at offset 0, words at
 * offsets 4 and 8, and a counter at offset 12, and all values pass through CpuContext registers
 * rather than C# parameters. Arguments arrive in registers 4 to 6 and results leave in register 2,
 * while register 29 addresses a frame where the used registers among vector registers 16 to 19 and
 * register 31 are saved on entry and restored before RuntimeDispatcher.OnReturn. sub_00261070
 * fills a record and stores its address through a handle, meaning a word that holds a record's
 * address; sub_00261040 points a handle at a shared record and raises its counter. sub_00261160
 * lowers a counter and, at zero, empties the record through sub_00260FC8 before passing it to
 * sub_003BFF60, and sub_00260DC0 works directly on the shared records near 0x00510000.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function 0x00260DC0, size 0x128 bytes</summary>
    public static unsafe void sub_00260DC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, frame setup included, so no
        // register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x00260DC0u, ctx, ram)) return;
        // Opens a 64-byte frame below register 29: offsets 48, 32 and 16 hold vector registers 16,
        // 17 and 18 and offset 0 holds register 31, and every exit path restores them from these
        // same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Builds the comparison value: with register 0 at zero, register 2 becomes 0xFFFF, and
        // only a register 5 equal to it reaches the body; any other value goes straight to the
        // restore code.
        ctx->SetU64(2, (ctx->GetU64(0) | 65535UL));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        bool notEqual = ctx->GetU64(5) != ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Set only on the path where the mid-function reload of vector register 16 is already
        // final, so the shared restore below does not read it a second time.
        bool skipReload16 = false;
        if (!notEqual)
        {
            // A register 4 different from register 0 takes the counting branch, and an equal one
            // takes the teardown branch.
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 0x00510000);
            if (!isZero)
            {
                // The two shared records sit at 0x00510000+4800 = 0x005112C0 and 0x00510000+4824 =
                // 0x005112D8, and the word at 0x005112D0 between them holds a record address.
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, ctx->GetS32(5) + 4800);
                ctx->SetS32(4, ctx->GetS32(4) + 4824);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                // Points the slot at 0x005112D0 to the second record, then raises the first
                // record's counter at offset 12 by 1 and the second record's by 2.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4816, ctx->GetU32(4));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
            }
            else
            {
                // Teardown starts here: register 17 keeps the base 0x00510000 and register 18 the
                // second record's address across the calls below.
                ctx->SetS32(17, 0x00510000);
                ctx->SetS32(18, ctx->GetS32(17) + 4824);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                // A nonzero offset-8 word sends the result of sub_003BD250 and the address from
                // offset 0 to sub_003BFF60; offsets 8 and 0 are then cleared so a later pass finds
                // the record empty.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2494000);
                    // Register 16 carries the offset-0 address across sub_003BD250, whose result
                    // in register 2 becomes the first argument of sub_003BFF60.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4824));
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2494012);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4824, ctx->GetU32(0));
                }
                // Register 16 now keeps the base across sub_003BD250, and the word read from the
                // address that call returns decides whether the slot's record loses a reference.
                ctx->SetU64(31, 2494028);
                ctx->SetS32(16, 0x00510000);
                sub_003BD250(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool countIsZero = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4816));
                // When that word is nonzero, the record named by the slot at 0x005112D0 loses one
                // from its counter, and the slot is read again for the zero test instead of
                // reusing register 2.
                if (!countIsZero)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(3));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4816));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    bool stillReferenced = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(17, 0x00510000);
                    // A counter that reaches zero sends the record to sub_002614F8 with register 5
                    // set to 2, then to sub_003BFF60 with the result of sub_003BD250; a counter
                    // still above zero leaves the record as it is.
                    if (!stillReferenced)
                    {
                        ctx->SetU64(31, 2494076);
                        ctx->SetS32(5, 2);
                        sub_002614F8(ctx, ram);
                        ctx->SetU64(31, 2494084);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4816));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2494096);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        ctx->SetS32(17, 0x00510000);
                    }
                }
                else
                {
                    ctx->SetS32(17, 0x00510000);
                }
                // The first record at 0x005112C0 is emptied the same way as the second: release
                // through sub_003BFF60 when offset 8 is nonzero, then clear offsets 8 and 0.
                ctx->SetS32(18, ctx->GetS32(17) + 4800);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                bool bufferIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                // Vector register 16 is restored before the branch. When offset 8 is zero this
                // restore is final and skipReload16 blocks a second read; otherwise the calls
                // below reuse register 16 and the shared restore reads it again.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                if (bufferIsZero)
                {
                    skipReload16 = true;
                }
                else
                {
                    ctx->SetU64(31, 2494124);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4800));
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2494136);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4800, ctx->GetU32(0));
                }
            }
        }
        if (!skipReload16)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Register 31 comes back from frame offset 0 and register 29 rises by 64 to undo the entry
        // adjustment, then OnReturn receives the restored register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x00260FC8, size 0x78 bytes</summary>
    public static unsafe void sub_00260FC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00260FC8u, ctx, ram)) return;
        // Uses the same 64-byte frame layout as sub_00260DC0. Register 17 keeps the record address
        // from register 4 and register 18 the flags from register 5 across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A nonzero offset-8 word sends the offset-0 address and the result of sub_003BD250 to
        // sub_003BFF60 and then clears both fields; with offset 8 already zero the record is left
        // untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        bool bufferIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!bufferIsZero)
        {
            ctx->SetU64(31, 2494452);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2494464);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        }
        // Only bit 0 of the saved register 5 matters: an odd value such as 1 or 3 passes the
        // record to sub_003C0480, while 2, the value sub_00261160 passes, skips that call.
        ctx->SetU64(2, ctx->GetU64(18) & 1UL);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Vector register 16 is restored before the branch and again after sub_003C0480, so the
        // value handed back matches the saved slot whichever branch runs.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (!flagClear)
        {
            ctx->SetU64(31, 2494492);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x00261040, size 0x30 bytes</summary>
    public static unsafe void sub_00261040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261040u, ctx, ram)) return;

        // No frame is opened. Register 4 is a handle that receives the shared record address
        // 0x00510000+4800 = 0x005112C0, that record's counter at offset 12 rises by one (a 3
        // becomes 4), and the handle comes back in register 2.
        ctx->SetS32(3, 0x00510000);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 4800);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x00261070, size 0xe8 bytes</summary>
    public static unsafe void sub_00261070(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261070u, ctx, ram)) return;

        // Opens an 80-byte frame holding vector registers 16 to 19 and register 31. Register 19
        // keeps the handle from register 4 and register 18 the source from register 5.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2494612);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // The result of sub_003BD250, 16 and 0 go to sub_003BFB58, and its result in register 2
        // becomes the new record, held in register 17 from here on.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 2494628);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // A nonzero source has sub_0047CA6C's result stored at both offsets 4 and 8, while a zero
        // source stores register 0 in both.
        bool sourceIsZero = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if (!sourceIsZero)
        {
            ctx->SetU64(31, 2494644);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        }
        // A nonzero offset-8 value n is replaced by n+1, and sub_003BFB58 is called with
        // sub_003BD250's result, n+1 and 0 to get the address kept at offset 0; for n = 5 the
        // request is 6.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        bool lengthIsZero = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(5) + 1);
        if (!lengthIsZero)
        {
            bool sizeIsZero = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
            // If n+1 wraps to zero (n = 0xFFFFFFFF as a 32-bit word), no call is made and register
            // 2, later stored at offset 0, is cleared instead.
            if (!sizeIsZero)
            {
                ctx->SetU64(31, 2494692);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2494708);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            }
            // sub_0047C384 receives the new address, the source and the offset-4 value in
            // registers 4, 5 and 6, and the address is stored at offset 0 before that call.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2494740);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            sub_0047C384(ctx, ram);
            // Writes register 0's low byte at the address plus the offset-4 value. Because offset
            // 4 equals the original n, this lands on the extra byte gained by requesting n+1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0));
        }
        else
        {
            // A zero offset-8 value leaves offset 0 holding register 0, so the record has no
            // address there to release later.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        }
        // Every record built here starts with 1 in its counter at offset 12 and is stored through
        // the handle, and the handle is returned in register 2.
        ctx->SetS32(3, 1);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x00261158, size 0x8 bytes</summary>
    public static unsafe void sub_00261158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261158u, ctx, ram)) return;

        // Raises register 29 by 96 and continues directly into sub_00261160 without an OnReturn of
        // its own, so the called function's OnReturn ends both.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        sub_00261160(ctx, ram);
    }

    /// <summary>Function 0x00261160, size 0x88 bytes</summary>
    public static unsafe void sub_00261160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261160u, ctx, ram)) return;

        // Register 17 keeps the handle from register 4 and register 18 the flags from register 5
        // across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The record the handle names loses one from its counter at offset 12, and the handle is
        // read again for the zero test.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        bool stillReferenced = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // At zero, sub_00260FC8 runs with flags 2, so it only empties the record's offset-8 and
        // offset-0 fields; the record then goes to sub_003BFF60 with sub_003BD250's result. A
        // counter of 3 drops to 2 and skips all of this.
        if (!stillReferenced)
        {
            ctx->SetU64(31, 2494880);
            ctx->SetS32(5, 2);
            sub_00260FC8(ctx, ram);
            ctx->SetU64(31, 2494888);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2494900);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        // Bit 0 of the saved flags decides whether the handle itself, not the record, is passed to
        // sub_003C0480.
        ctx->SetU64(2, ctx->GetU64(18) & 1UL);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (!flagClear)
        {
            ctx->SetU64(31, 2494920);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x002611E0, size 0x68 bytes</summary>
    public static unsafe void sub_002611E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002611e0u, ctx, ram)) return;

        // Register 17 keeps the destination from register 4 and register 16 the source from
        // register 5 across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A nonzero source gets its value from sub_0047CA6C into register 2, and a zero source
        // uses register 0. That value becomes the third argument of sub_0025DD70 after the
        // destination and source, and the destination is returned in register 2.
        bool sourceIsZero = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!sourceIsZero)
        {
            ctx->SetU64(31, 2494980);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2495008);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0025DD70(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x00261248, size 0x78 bytes</summary>
    public static unsafe void sub_00261248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261248u, ctx, ram)) return;

        // Opens a 32-byte frame, and register 16 keeps the handle from register 4 across
        // sub_002612F0, which yields the record's offset-4 word.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2495068);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002612F0(ctx, ram);
        // A zero offset-4 word gives zero; otherwise the handle is followed to the record and the
        // record to its offset-0 word.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // A zero result from either path is replaced by the fixed address 0x004C0000 - 9552 =
        // 0x004BDAB0, so once the body runs this function never returns zero.
        bool hasValue = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        if (!hasValue)
        {
            ctx->SetS32(2, 0x004C0000);
            ctx->SetS32(2, ctx->GetS32(2) + -9552);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x002612C8, size 0x28 bytes</summary>
    public static unsafe void sub_002612C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002612C8u, ctx, ram)) return;
        // Passes registers 4 and 5 unchanged to sub_0025E090, with register 6 set to 0 and the low
        // 32 bits of register 7 set to 0xFFFF0000 | 0xFFFF = 0xFFFFFFFF.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(7, -65536);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2495200);
        ctx->SetU64(7, ctx->GetU64(7) | 65535UL);
        sub_0025E090(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Turns the call's result into a truth value: a result of 0 gives 1, and any nonzero
        // result, such as 7, gives 0.
        ctx->SetU64(2, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x002612F0, size 0x18 bytes</summary>
    public static unsafe void sub_002612F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002612F0u, ctx, ram)) return;
        // Register 4 is a handle: the record address read from it stays in register 3, and the
        // record's offset-4 word is returned in register 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function 0x00261300, size 0x18 bytes</summary>
    public static unsafe void sub_00261300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261300u, ctx, ram)) return;
        // Takes the same path as sub_002612F0 but returns the record's offset-8 word, again
        // leaving the record address in register 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
