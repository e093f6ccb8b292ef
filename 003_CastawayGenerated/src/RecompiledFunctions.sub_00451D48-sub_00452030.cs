/*
 * Five routines that work on objects in emulated memory reached through ctx and ram, following
 * MIPS register roles: register 29 is the stack pointer, 31 the return address, 4 to 10 carry
 * arguments, 2 carries the result and 0 reads as zero. Each one first asks
 * RuntimeDispatcher.CheckEntry whether to skip the body, then lowers register 29 to make a frame,
 * saves the registers it reuses plus register 31, does its work, restores them and passes register
 * 31 to OnReturn. Calls through objects read a table pointer, then take a signed 16-bit adjustment
 * and a 32-bit target address from two adjacent words. The adjustment is added to the object
 * pointer in register 4 before CallIndirect. Linked lists start at offset 40 of an object and
 * follow the word at offset 3328 of each node until it is zero. sub_00451EB8, sub_00451F90 and
 * sub_00452030 place their work between the calls at entries 16 and 24 of the table reached
 * through offset 60 of their argument.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Tries a lookup through the first argument's table; if it succeeds, runs two more calls on
    /// the second argument's object and returns the second call's result. If it fails, fills a new
    /// 44-byte-range record with all the arguments and hands it to sub_0043EA10.
    /// </summary>
    public static unsafe void sub_00451D48(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the whole body is skipped, including frame setup, so
        // nothing below runs and no registers are saved.
        if (RuntimeDispatcher.CheckEntry(0x00451D48, ctx, ram))
        {
            return;
        }
        // The 160-byte frame holds nine 128-bit register saves at offsets 16 to 144 and register
        // 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // Register 17 takes the second argument, while the saves made between these moves copy
        // arguments 0, 10, 7, 9, 8 and 6 into saved registers 18 to 23 and 30 so they outlive the
        // calls below. Register 20 starts at zero and is the value returned on the failure path
        // when register 22 is zero.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The first call goes through the table of the first argument, using the entry at offsets
        // 40 and 44; registers 5 to 10 still hold the caller's arguments at this point.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
        uint t0 = ctx->GetU32(2);
        // Register 31 is loaded with the return address that the callee passes to OnReturn.
        ctx->SetU64(31, 0x00451DA8UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        // A zero result in register 2 selects the else branch. Register 5 is loaded with the saved
        // register 21 so it is ready as an argument for the next call.
        bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        if (!resultIsZero)
        {
            // The table pointer here is read from offset 40 of the second argument, and the call
            // is made with register 5 set to the saved argument 7 and register 6 set to zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
            uint t1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00451DC8UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            // This is a second call through the same table, using entry offsets 32 and 36, with
            // arguments taken from saved registers 30 and 23. Its result is kept in register 20 as
            // the return value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
            uint t2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00451DE4UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            // The output block is written only when the saved argument 10 is nonzero: word 0
            // becomes 1, word 4 becomes 0 and word 8 becomes the result.
            bool noOutput = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            if (!noOutput)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(20));
            }
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x00451E08UL);
            ctx->SetS32(4, 0x2C);
            // Register 4 is 0x2C when sub_003C03B0 is called, and the returned register 2 is then
            // used as the base address of a record whose words at offsets 0 through 40 are all
            // written below.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 6);
            // Builds 0xFFFF0000 and ORs in 0xFFFF, giving 0xFFFFFFFF in the low 32 bits; this
            // value is stored at record offset 40.
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, 1);
            ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(3));
            // sub_0043EA10 receives the first argument plus 84 in register 4, the record in
            // register 5, and 1 in register 6.
            ctx->SetS32(4, ctx->GetS32(18) + 84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            ctx->SetS32(6, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(30));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            ctx->SetU64(31, 0x00451E58UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(22));
            sub_0043EA10(ctx, ram);
            // This return value is still the zero set at entry. When saved argument 9 is zero the
            // routine therefore returns 0 without the extra calls.
            bool noNotify = ctx->GetU64(22) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            if (!noNotify)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
                uint t3 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00451E74UL);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00451E80UL);
                // The word at record offset 20, which holds argument 8, is read after the table
                // call at entries 56 and 60 and before sub_003C0480. The returned value therefore
                // reflects any change made by that table call.
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                sub_003C0480(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            }
        }
        // The saved registers are reloaded from the same offsets they were stored at on entry, so
        // callers see them unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up a node matching the second argument by calling sub_00451F38, with the table entries
    /// at offsets 16 and 24 of the object at first argument plus 60 called before and after.
    /// Returns the lookup result.
    /// </summary>
    public static unsafe void sub_00451EB8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00451EB8, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The address first argument plus 60 is also saved at stack offset 0, because register 6
        // is not preserved across the calls and the closing call needs that address again.
        ctx->SetS32(6, ctx->GetS32(16) + 60);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
        // Builds 0xFFFFFFFF in the low 32 bits of register 5 and passes it to the opening table
        // call.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00451EF4UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00451F00UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00451F38(ctx, ram);
        // The address is reloaded from stack offset 0. The search result is held in register 16 so
        // that the closing call cannot overwrite it before it is returned.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00451F1CUL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the list at offset 40 of the first argument. For each node it passes the word at node
    /// offset 56 and the second argument to sub_0047DE90, and returns the first node for which that
    /// call gives zero. Returns 0 if the list ends without such a node.
    /// </summary>
    public static unsafe void sub_00451F38(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00451F38, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        bool found = false;
        // An empty list, meaning offset 40 holds zero, skips the loop, so the result is 0.
        while (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
            ctx->SetU64(31, 0x00451F60UL);
            // Register 17 keeps the second argument, so register 5 is refreshed from it on each
            // pass, since sub_0047DE90 may change register 5.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047DE90(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                found = true;
                break;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3328));
        }
        if (!found)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls the first argument's own table entry at offsets 56 and 60. It then makes the same
    /// opening call as sub_00451EB8, calls each list node's table entry at offsets 48 and 52 in
    /// order, and finishes with the closing call at entry 24.
    /// </summary>
    public static unsafe void sub_00451F90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00451F90, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        uint t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00451FB4UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        // The table pointer is read from offset 60 of the object, and the address of that object,
        // first argument plus 60, is saved at stack offset 0 for the closing call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
        ctx->SetS32(6, ctx->GetS32(16) + 60);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00451FD8UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
        // Register 16 now changes from the object to the current list node, because the object
        // itself is not used again after this point.
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 5 is loaded here for the empty-list path. After a non-empty walk it is loaded
        // again, because the calls inside the loop may have overwritten it.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!listEmpty)
        {
            do
            {
                // Each node's table pointer sits at node offset 3380, and the adjusted node
                // pointer is passed as register 4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3380));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
                uint t2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00451FF8UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                // The next link is read after the call returns, so any change the callee makes to
                // the link at offset 3328 changes which node is visited next.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3328));
            } while (ctx->GetU64(16) != ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint t3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0045201CUL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t3, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Between the same opening and closing table calls, this walks the list at offset 40 of the
    /// argument. For every node whose word at offset 60 equals 7, it calls sub_0040D7D0 and then
    /// sub_00412C08 with that node.
    /// </summary>
    public static unsafe void sub_00452030(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00452030, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 5 becomes 0xFFFFFFFF in its low 32 bits, built from 0xFFFF0000 OR 0xFFFF, and
        // is passed to the opening call.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, ctx->GetS32(16) + 60);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00452068UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // The constant 7 is loaded once, before the loop, into register 17, which this routine
        // saves on entry and restores on exit. Every node is compared against it.
        ctx->SetS32(17, 7);
        if (!listEmpty)
        {
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
                if (ctx->GetU64(2) == ctx->GetU64(17))
                {
                    ctx->SetU64(31, 0x00452088UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Both calls receive the node in register 4. They run in this order, and both
                    // run before the node's link is read.
                    sub_0040D7D0(ctx, ram);
                    ctx->SetU64(31, 0x00452090UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00412C08(ctx, ram);
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3328));
            } while (ctx->GetU64(16) != ctx->GetU64(0));
        }
        // The address first argument plus 60 is reloaded from stack offset 0, because register 5
        // and the other argument registers do not survive the calls above.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004520B4UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
