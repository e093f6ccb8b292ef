/*
 * Two routines that run over a CPU register context and a memory pointer, each reserving a 64-byte
 * stack frame through register 29 and restoring registers 16, 17 and 31 before passing register 31
 * to RuntimeDispatcher.OnReturn. Both treat register 4 as an object whose first word points to a
 * table of slots, each a signed 16-bit offset added to the object address, followed by a code
 * address called through CallIndirect. They pair a slot-16 call, passing -1, with a slot-24 call
 * on the sub-object at offset 60. sub_0043F120 searches a linked list for a node that sub_0047DE90
 * accepts.
 */
#pragma warning disable
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Generated.RecompiledFunctions;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// <summary>Address: 0x0043f020</summary>
    public static unsafe void sub_0043F020(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled this entry, so the whole body, frame setup
        // included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0043F020u, ctx, ram)) return;
        // Frame layout: register 16 at +48, register 17 at +32, register 31 at +16 and a scratch
        // word at +0; the closing +64 must match this -64.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // The second argument stays in register 17 and the first in register 16 across the calls
        // below, which is why both are saved first.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 80u)));
        // Only a zero word at offset 80 of the second argument enters the block; any other value
        // goes straight to the epilogue with nothing called.
        var bcond_37 = ((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (bcond_37 != 0)
        {
            // Slot at table offsets 40 and 44: the halfword is added to the object address to form
            // the first argument, and the word is the target.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16))));
            ctx->SetS32(4, (int)((short)Read16(ctx, ram, (ctx->GetU32(3) + 40u))));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 44u)));
            var call_ret_45 = ctx->GetU32(2);
            // Register 31 holds the address after the call so the dispatcher resumes at the right
            // point; every later call does the same.
            ctx->SetU64(31, 0x0043f054);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(call_ret_45, ctx, ram);
            // A nonzero result notifies the sub-object at offset 60 and calls sub_004122F8; a zero
            // result builds a record for sub_0043EA10.
            var bcond_60 = ((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0);
            ctx->SetS32(6, (ctx->GetS32(16) + 60));
            if (bcond_60 == 0)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 60u)));
                // The sub-object address is parked in the frame because registers 5 and 6 are not
                // kept across the calls.
                Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(6));
                // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR-ing 0xFFFF makes all ones, so
                // register 5 carries -1 into the slot-16 call.
                ctx->SetS32(5, -65536);
                ctx->SetU64(5, (ctx->GetU64(5) | 0xFFFFUL));
                ctx->SetS32(4, (int)((short)Read16(ctx, ram, (ctx->GetU32(3) + 16u))));
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                var call_ret_104 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043f07c);
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(call_ret_104, ctx, ram);
                ctx->SetU64(31, 0x0043f084);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_004122F8(ctx, ram);
                // Reloading from the frame makes the slot-24 call hit the same sub-object as the
                // slot-16 call, closing the pair around sub_004122F8.
                ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29))));
                ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(5))));
                ctx->SetS32(4, (int)((short)Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
                var call_ret_156 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043f09c);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(call_ret_156, ctx, ram);
                // This flag is always 1, so the jump is always taken; register 16 is restored here
                // because the jump skips the restore below.
                var bjge_170 = 1;
                ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
                if (bjge_170 != 0) goto L_0043F120;
            }
            ctx->SetU64(31, 0x0043f0ac);
            // sub_003C03B0 receives 44, and its result in register 2 is the base of the record
            // filled below.
            ctx->SetS32(4, 44);
            sub_003C03B0(ctx, ram);
            ctx->SetS32(4, 1);
            ctx->SetS32(3, -65536);
            ctx->SetU64(3, (ctx->GetU64(3) | 0xFFFFUL));
            ctx->SetS32(7, 7);
            // Record contents: 7 at +0, the second argument at +4, zero at +8 to +24 and +32, 1 at
            // +36, -1 at +40.
            Write32(ctx, ram, (ctx->GetU32(2) + 36u), ctx->GetU32(4));
            ctx->SetS32(6, 1);
            // sub_0043EA10 gets the first argument plus 84, the record, 1 and 7 in registers 4 to
            // 7.
            ctx->SetS32(4, (ctx->GetS32(16) + 84));
            Write32(ctx, ram, (ctx->GetU32(2) + 40u), ctx->GetU32(3));
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(7));
            Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(17));
            Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetU32(0));
            Write32(ctx, ram, (ctx->GetU32(2) + 12u), ctx->GetU32(0));
            Write32(ctx, ram, (ctx->GetU32(2) + 16u), ctx->GetU32(0));
            Write32(ctx, ram, (ctx->GetU32(2) + 20u), ctx->GetU32(0));
            Write32(ctx, ram, (ctx->GetU32(2) + 24u), ctx->GetU32(0));
            ctx->SetU64(31, 0x0043f0f4);
            Write32(ctx, ram, (ctx->GetU32(2) + 32u), ctx->GetU32(0));
            sub_0043EA10(ctx, ram);
            // The object's slot at table offsets 56 and 60 is then called on the first argument.
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16))));
            ctx->SetS32(4, (int)((short)Read16(ctx, ram, (ctx->GetU32(3) + 56u))));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
            var call_ret_217 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0043f108);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(call_ret_217, ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        L_0043F120:;
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>Address: 0x0043f120</summary>
    public static unsafe void sub_0043F120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043F120u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // As in sub_0043F020, the sub-object at offset 60 is saved in the frame and gets the
        // slot-16 call with -1 before the search.
        ctx->SetS32(6, (ctx->GetS32(16) + 60));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 60u)));
        ctx->SetS32(5, -65536);
        Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(6));
        ctx->SetU64(5, (ctx->GetU64(5) | 0xFFFFUL));
        ctx->SetS32(4, (int)((short)Read16(ctx, ram, (ctx->GetU32(3) + 16u))));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
        var call_ret_59 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043f15c);
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(call_ret_59, ctx, ram);
        // The list head is the word at offset 40 of the first argument; a zero head skips the
        // search and leaves register 4 zero.
        ctx->SetS32(16, (int)Read32(ctx, ram, (ctx->GetU32(16) + 40u)));
        var bcond_76 = ((ctx->GetU64(16) == ctx->GetU64(0)) ? 1 : 0);
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (bcond_76 == 0)
        {
            // Each node's word at offset 56 goes with the second argument to sub_0047DE90; a zero
            // result selects that node. Example: head A rejected, A+3328 gives B, B accepted, so
            // register 4 is B.
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 56u)));
            do
            {
                ctx->SetU64(31, 0x0043f178);
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0047DE90(ctx, ram);
                var bcond_100 = ((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0);
                // Setting register 4 to the node before the test lets the found path jump with it
                // in place; on the other path it is overwritten.
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                if (bcond_100 != 0) goto L_0043F2B0;
                // The link to the next node is at offset 3328, and zero ends the list.
                ctx->SetS32(16, (int)Read32(ctx, ram, (ctx->GetU32(16) + 3328u)));
                var bcond_109 = ((ctx->GetU64(16) == ctx->GetU64(0)) ? 1 : 0);
                if (bcond_109 != 0) break;
                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 56u)));
            } while (true);
            // Reaching the end of the list leaves register 4 zero, which marks the search as
            // failed.
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        L_0043F2B0:;
        ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29))));
        var bcond_129 = ((ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0);
        // With no match, the slot-24 call still closes the pair, and 0 is returned in register 2.
        if (bcond_129 != 0)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(5))));
            ctx->SetS32(4, (int)((short)Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
            var call_ret_141 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0043f1ac);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(call_ret_141, ctx, ram);
            var bjge_151 = 1;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (bjge_151 != 0) goto L_0043F3D0;
        }
        ctx->SetU64(31, 0x0043f1bc);
        // sub_00412C08 receives the found node, and its result waits in register 16 across the
        // slot-24 call to be returned in register 2.
        sub_00412C08(ctx, ram);
        ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29))));
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(5))));
        ctx->SetS32(4, (int)((short)Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
        var call_ret_225 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043f1d8);
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(call_ret_225, ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        L_0043F3D0:;
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
