/*
 * Works on a record passed in register 4 whose word at +0 is an element count and whose word at +8
 * points to an array of element pointers. It first calls a handler taken from the second-to-last
 * element's table. If that handler returns nonzero, it wraps a call to sub_00365690 between an
 * increment and a decrement of a global 16-bit counter. Then, when at least two elements remain,
 * it calls a second handler on each of the top two elements and drops both. Finally it takes a
 * replacement object from a global linked list or builds one, pushes it and calls its table
 * handler at +12.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0036E888(CpuContext* ctx, byte* ram)
    {
        // CheckEntry returning true means the dispatcher has already handled this entry, so the
        // body must not run.
        if (RuntimeDispatcher.CheckEntry(0x0036E888u, ctx, ram)) return;
        // Opens a 144-byte frame: registers 16–22 are stored as full 128-bit values at +32 through
        // +128 and ra at +16, matching the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(19));
        // Register 17 keeps the record pointer and register 19 keeps the second argument for the
        // whole body, because each callee may overwrite the argument registers.
        ctx->SetU64(17, ((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(16));
        ctx->SetU64(19, ((ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        // With count n at +0 and array base B at +8, register 3 becomes B+(n-1)*4 and register 2
        // becomes B+n*4, so the loads at -4 fetch elements n-2 and n-1. For example, n=5 reads
        // B+12 and B+16. The count is not checked first, so these reads stay inside the array only
        // when n is 2 or more.
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
        ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)))));
        ctx->SetS32(3, (ctx->GetS32(2) + -1));
        ctx->SetS32(3, ((int)((ulong)ctx->GetU32(3) << 2)));
        ctx->SetS32(2, ((int)((ulong)ctx->GetU32(2) << 2)));
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(16, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292)))));
        ctx->SetS32(18, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292)))));
        // The element's word at +8 points to a table whose signed halfword at +40 is added to the
        // element pointer to form a0 and whose word at +44 is the call target. The return address
        // is set before the jump so that OnReturn in the callee resumes here.
        ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)))));
        ctx->SetS32(4, (int)((short)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 40))))));
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 44)))));
        var __t0 = ctx->GetU32(2);
        ctx->SetU64(31, ((0x0036E8ECu)));
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__t0, ctx, ram);
        // Register 5 is set to the frame base before the branch, so on the taken path it is the
        // second argument of sub_003A8AC8.
        ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
        // A zero result from the handler skips the whole counter-bracketed block.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(6, 4849664);
            // A global 16-bit counter is incremented and its address is stored at [sp];
            // sub_003A8AC8 then receives the top element and the frame pointer, so that slot is
            // reachable from the callee.
            ctx->SetZ32(3, (uint)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4294964776)))));
            ctx->SetS32(2, (ctx->GetS32(6) + -2520));
            ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(2));
            ctx->SetS32(3, (ctx->GetS32(3) + 1));
            ctx->SetU64(31, ((0x0036E914u)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(6) + 4294964776), (ushort)ctx->GetU32(3));
            sub_003A8AC8(ctx, ram);
            // sub_00365690 receives the record, element n-2, the word at +8 of the second
            // argument, the frame pointer, and the fixed values 0, 1, 1, 0 in registers 8–11.
            ctx->SetS32(6, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8)))));
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(4, ((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(7, ((ctx->GetU64(29) + ctx->GetU64(0))));
            ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32(9, 1);
            ctx->SetS32(10, 1);
            ctx->SetU64(31, ((0x0036E938u)));
            ctx->SetU64(11, ((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00365690(ctx, ram);
            // The counter address is reloaded from [sp] instead of being kept in a register, so
            // whatever the callees left in that slot is what gets decremented. Only the low 16
            // bits are tested: a stored 1 becomes 0 and triggers sub_003AD7F8, while a stored 0
            // wraps to 0xFFFF and does not.
            ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))));
            ctx->SetZ32(2, (uint)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))))));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetU64(3, ((ctx->GetU64(2) & 65535ul)));
            var e4 = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2));
            if (!e4)
            {
                // sub_003AD7F8 gets a pointer loaded from a fixed global, the counter object
                // itself, and that object's halfword at +4 plus 9.
                ctx->SetZ32(6, (uint)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)))));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)))));
                ctx->SetU64(31, ((0x0036E964u)));
                ctx->SetS32(6, (ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
        }
        // The count is re-read because the callees may have changed it, and the following block
        // runs only when it is 2 or more. Registers 19, 21 and 22 hold fixed base values that
        // later form constant arguments.
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
        ctx->SetS32(20, 2);
        ctx->SetS32(21, 5111808);
        ctx->SetS32(19, 4849664);
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2L ? 1 : 0)));
        var e3 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(22, 5111808);
        if (!e3)
        {
            // Loop counter register 16 starts at 1 and the loop repeats while it is at most 2, so
            // exactly two passes run. The first pass uses element count-1 and the second uses
            // element count-2, each time with the count re-read after the previous call. For
            // example, with count 4 the passes use indexes 3 then 2.
            ctx->SetS32(16, 1);
            ctx->SetS32(18, 5111808);
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
            bool loopAgain;
            // Do-while loop
            do
            {
                ctx->SetS32(5, (ctx->GetS32(18) + -6224));
                ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)))));
                ctx->SetS32(6, (ctx->GetS32(21) + -6424));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(16)));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, ((int)((ulong)ctx->GetU32(2) << 2)));
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(9, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))))));
                // Each element is dispatched through its table's signed halfword at +16 (pointer
                // adjustment) and word at +20 (target). The element itself is also passed in
                // register 9, with 180 in register 7.
                ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8)))));
                ctx->SetS32(4, (int)((short)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16))))));
                ctx->SetS32(8, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20)))));
                var __t1 = ctx->GetU32(8);
                ctx->SetU64(31, ((0x0036E9C8u)));
                ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__t1, ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(16) ? 1 : 0)));
                loopAgain = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
            } while (loopAgain);
            // Both dispatched elements are popped by subtracting 2 from the count as last read
            // after the handlers, not from the count seen before the loop.
            ctx->SetS32(2, (ctx->GetS32(2) + -2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(2));
        }
        // A global word holds the head of a list of reusable objects linked through +12. Register
        // 18 holds 1, the value later written at +12 of whichever object is used.
        ctx->SetS32(16, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4294964772)))));
        var e5 = ((ctx->GetU64(16) == ctx->GetU64(0)));
        ctx->SetS32(18, 1);
        if (!e5)
        {
            // Pop path: the list head advances to the object's +12 link, and the object's word at
            // +0 gets bit 2 set.
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))))));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12)))));
            // Register 5 gets a pointer from a fixed global to a second array record: a limit at
            // +0, a length at +4 and an array at +8.
            ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964)))));
            ctx->SetU64(6, ((ctx->GetU64(2) | 4ul)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4294964772), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(6));
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)))));
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))))));
            // If length < limit, the object is stored at array[length] and the length grows by
            // one. Otherwise bit 2 is cleared again with mask -5 and the object is not recorded.
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)));
            var e6 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            if (e6)
            {
                ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)))));
                ctx->SetS32(3, ((int)((ulong)ctx->GetU32(4) << 2)));
                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ((ctx->GetU64(6) & ctx->GetU64(2))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
            }
            // On both paths, +12, which held the list link, is overwritten with 1, and register 8
            // carries the object on to the push below.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), ctx->GetU32(18));
            ctx->SetU64(8, ((ctx->GetU64(16) + ctx->GetU64(0))));
        }
        else
        {
            // When the list is empty, sub_003AD6B8 is called with a pointer from a fixed global
            // and 16. Its result goes to sub_003ACB48 with 7, and the new object's +8 is set to a
            // fixed table address.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, ((0x0036EA58u)));
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)))));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, ((0x0036EA68u)));
            ctx->SetU64(4, ((ctx->GetU64(16) + ctx->GetU64(0))));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), ctx->GetU32(18));
            ctx->SetS32(3, (ctx->GetS32(3) + -27280));
            ctx->SetU64(8, ((ctx->GetU64(16) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
        }
        // Pushes the chosen object at array[count] and stores count+1. For example, with count 2
        // after the pops, the object goes to B+8 and the count becomes 3.
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
        ctx->SetS32(5, (ctx->GetS32(22) + -6480));
        ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)))));
        ctx->SetS32(6, (ctx->GetS32(21) + -6424));
        ctx->SetS32(2, ((int)((ulong)ctx->GetU32(3) << 2)));
        ctx->SetS32(7, 138);
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(3, (ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(3));
        // Dispatches on the pushed object through its table's signed halfword at +8 and word at
        // +12, with 138 in register 7. On the new-object path this uses the table just stored at
        // +8.
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8)))));
        ctx->SetS32(4, (int)((short)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8))))));
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12)))));
        var __t2 = ctx->GetU32(3);
        ctx->SetU64(31, ((0x0036EAB8u)));
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__t2, ctx, ram);
        // Restores registers 16–22 and ra from the slots saved at entry, releases the frame and
        // lets the dispatcher continue at ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
