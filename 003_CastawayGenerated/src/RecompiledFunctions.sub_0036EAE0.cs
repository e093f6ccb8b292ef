/*
 * Takes a record in register 4 (count at +0, element array at +8) and a second object in register
 * 5, and replaces the top element with a freshly obtained one. A global 16-bit counter is
 * incremented at entry, and its address is kept at [sp] across calls to sub_003A8AC8,
 * sub_00365690, the top element's handler and the new object's handler. At the end the counter is
 * decremented, and sub_003AD7F8 runs when it reaches zero. The replacement comes from a global
 * list linked through +12 when that list is non-empty; otherwise sub_003AD6B8 and sub_003ACB48
 * create it.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0036EAE0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry returning true means the dispatcher has already handled this entry, so the
        // body must not run.
        if (RuntimeDispatcher.CheckEntry(0x0036EAE0u, ctx, ram)) return;
        // Opens a 96-byte frame: registers 16, 17, 18 and 19 go to +80, +64, +48 and +32, and ra
        // goes to +16, matching the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, 4849664);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetS32(7, (ctx->GetS32(6) + -2520));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));
        // Register 16 keeps the second argument and register 17 keeps the record across all calls.
        ctx->SetU64(16, ((ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetU64(17, ((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(19, 5111808);
        // Unlike sub_0036E888, the counter increment and the store of its address at [sp] happen
        // unconditionally, before anything is dispatched.
        ctx->SetZ32(2, (uint)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4294964776)))));
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
        ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)))));
        ctx->SetS32(2, (ctx->GetS32(2) + 1));
        // Loads the top element, array[count-1] at base+count*4-4, as register 4 for sub_003A8AC8;
        // for example, count 3 reads base+8.
        ctx->SetS32(3, ((int)((ulong)ctx->GetU32(3) << 2)));
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292)))));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(6) + 4294964776), (ushort)ctx->GetU32(2));
        ctx->SetU64(31, ((0x0036EB38u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(7));
        sub_003A8AC8(ctx, ram);
        // sub_00365690 gets the record, the second argument's words at +4 and +8, the frame
        // pointer, and the fixed values 0, 1, 1, 0 in registers 8–11.
        ctx->SetS32(6, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)))));
        ctx->SetU64(4, ((ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)))));
        ctx->SetU64(7, ((ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(9, 1);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, ((0x0036EB5Cu)));
        ctx->SetU64(11, ((ctx->GetU64(0) + ctx->GetU64(0))));
        sub_00365690(ctx, ram);
        // The sign test uses the count re-read after the calls. At zero or below, the top is
        // neither dispatched nor popped and the later push simply adds one. For example, count 3
        // is popped to 2 and then pushed back to 3, while count 0 ends at 1.
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
        var b24 = ctx->GetS64(2) <= 0L;
        ctx->SetS32(2, ((int)((ulong)ctx->GetU32(2) << 2)));
        if (!b24)
        {
            ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)))));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, (ctx->GetS32(19) + -6424));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(5, (ctx->GetS32(5) + -6264));
            // The top element is dispatched through its table (word at +8), using the signed
            // halfword at +16 as pointer adjustment and the word at +20 as target. The element is
            // also passed in register 8, with 160 in register 7.
            ctx->SetS32(8, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292)))));
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8)))));
            ctx->SetS32(4, (int)((short)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 16))))));
            ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20)))));
            var __t0 = ctx->GetU32(3);
            ctx->SetU64(31, ((0x0036EB98u)));
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__t0, ctx, ram);
            // Pops one element by decrementing the count as re-read after the handler.
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(2));
        }
        // Same reuse-or-create step as in sub_0036E888: a non-empty global list yields its head,
        // the head advances to that object's +12 link, and bit 2 is set in the object's word at
        // +0.
        ctx->SetS32(7, 4849664);
        ctx->SetS32(16, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294964772)))));
        var e4 = ((ctx->GetU64(16) == ctx->GetU64(0)));
        ctx->SetS32(18, 1);
        if (!e4)
        {
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))))));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12)))));
            ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964)))));
            ctx->SetU64(6, ((ctx->GetU64(2) | 4ul)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964772), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(6));
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)))));
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))))));
            // The object is appended to the array record pointed to by the global only while its
            // length at +4 is below the limit at +0. Otherwise bit 2 is cleared again with mask
            // -5.
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)));
            var e5 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            if (e5)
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
            // Writing 1 to +12 replaces the former list link, and register 8 carries the object
            // onward.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), ctx->GetU32(18));
            ctx->SetU64(8, ((ctx->GetU64(16) + ctx->GetU64(0))));
        }
        else
        {
            // When the list is empty, a new object comes from sub_003AD6B8 (called with a fixed
            // global pointer and 16), is passed to sub_003ACB48 with 7, and gets a fixed table
            // address at +8.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, ((0x0036EC24u)));
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)))));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, ((0x0036EC34u)));
            ctx->SetU64(4, ((ctx->GetU64(16) + ctx->GetU64(0))));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), ctx->GetU32(18));
            ctx->SetS32(3, (ctx->GetS32(3) + -27280));
            ctx->SetU64(8, ((ctx->GetU64(16) + ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
        }
        // Pushes the object at array[count] and increments the count. It then dispatches the
        // object through its table's signed halfword at +8 and word at +12, with 138 in register
        // 7.
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))))));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)))));
        ctx->SetS32(5, (ctx->GetS32(5) + -6480));
        ctx->SetS32(2, ((int)((ulong)ctx->GetU32(3) << 2)));
        ctx->SetS32(6, (ctx->GetS32(19) + -6424));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(3, (ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(8));
        ctx->SetS32(7, 138);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(3));
        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8)))));
        ctx->SetS32(4, (int)((short)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8))))));
        ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12)))));
        var __t1 = ctx->GetU32(3);
        ctx->SetU64(31, ((0x0036EC88u)));
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__t1, ctx, ram);
        // The counter address comes back from [sp] and its halfword is decremented. Only a 16-bit
        // result of zero calls sub_003AD7F8, passing a global pointer, the counter object and its
        // halfword at +4 plus 9.
        ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))));
        ctx->SetZ32(2, (uint)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))))));
        ctx->SetS32(2, (ctx->GetS32(2) + -1));
        ctx->SetU64(3, ((ctx->GetU64(2) & 65535ul)));
        var e6 = !((ctx->GetU64(3) == ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2));
        if (!e6)
        {
            ctx->SetZ32(6, (uint)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)))));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)))));
            ctx->SetU64(31, ((0x0036ECB4u)));
            ctx->SetS32(6, (ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        // Restores registers 16–19 and ra, releases the 96-byte frame and hands control to the
        // dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
