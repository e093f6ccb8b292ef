using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 00143D80.</summary>
    public static void sub_00143D80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the whole body is skipped, including the
        // frame setup, and the context is left as it was.
        if (RuntimeDispatcher.CheckEntry(0x00143D80u, ctx, ram)) return;

        // The frame is 0x430 bytes: the buffer covers offsets 0 through 0x3FF, the return address
        // sits at 0x400, and registers 17 and 16 sit at 0x410 and 0x420.
        ctx->SetS32(29, ctx->GetS32(29) - 0x430);
        // Register 6 carries the buffer size 0x400 into sub_0047CD78, and register 4 carries the
        // buffer address.
        ctx->SetS32(6, 0x400);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x420u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x410u, ctx->GetVec(17));
        // The incoming register 5 is copied to register 16 and the incoming register 4 to register
        // 17, so both survive the two helper calls; register 17 is the base of the two fields
        // copied later.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x400u, ctx->GetU64(31));
        // Register 31 is set to the address the call should come back to, as for every direct and
        // indirect call in these routines.
        ctx->SetU64(31, 0x00143DA4ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047CD78(ctx, ram);

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00143DB0ul);
        // After sub_0047CD78 returns, the last buffer byte, at offset 0x3FF, is forced to zero
        // before sub_0047CA6C is given the incoming register 5 value.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x3FFu, (byte)ctx->GetU32(0));
        sub_0047CA6C(ctx, ram);

        // The value sub_0047CA6C leaves in register 2 becomes the byte offset in the buffer where
        // appending starts. From here on, register 5 is the write cursor and register 6 counts the
        // copied units.
        ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, 0x20);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
        // The first field starts at register 17. A zero 16-bit unit there means nothing is copied,
        // and only the 0x20 byte already written precedes the second field.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
        bool firstEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        if (!firstEmpty)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Only the byte at the start of each 16-bit unit is copied, and the next unit is read
            // two bytes further on.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            while (true)
            {
                // Each pass writes the byte fetched earlier, then looks at the following unit.
                // Trace for units X, Y, 0 with the cursor at buffer+6: pass one writes X at +6 and
                // sees Y, pass two writes Y at +7 and sees zero, which leaves the cursor at +8.
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 2);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                bool endReached = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                if (endReached) break;

                // Register 6 was already incremented for the byte just written, so this test fails
                // after the 32nd byte; 32 units of two bytes span exactly 0x40 bytes, which is
                // where the second field begins.
                ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 0x20ul ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;

                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            }
        }

        ctx->SetS32(2, 0x20);
        // The second field is read from register 17 + 0x40 and is handled like the first: another
        // 0x20 byte precedes it and register 6 restarts at zero.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x40u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        bool secondEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 7 holds the second field's base. Each pass recomputes the unit address as base
        // plus twice the counter instead of stepping a pointer.
        ctx->SetS32(7, ctx->GetS32(17) + 0x40);
        if (!secondEmpty)
        {
            ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
            bool more;
            do
            {
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)ctx->GetU32(6) << 1);
                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                // The unit after the one just copied decides whether the loop goes on, so this
                // field also appends at most 32 bytes.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                bool endReached = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                if (endReached) break;

                ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 0x20ul ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
            } while (more);
        }

        // Register 2 is left holding 0xA after the return.
        ctx->SetS32(2, 0xA);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x420u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x410u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x400u));
        // The tail is 0xA at the cursor and a zero byte right after it. With the trace above and
        // an empty second field, the 0x20 lands at +8, the 0xA at +9 and the zero at +10.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 0x430);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 00143E70.</summary>
    public static void sub_00143E70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143E70u, ctx, ram)) return;

        // A 0x20-byte frame keeps register 16 at +0x10 and the return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the object address from register 4 across the indirect call, because
        // it is needed again to find the array at +0x94.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The object's word at +0x330 points to a record. That record's signed 16-bit value at
        // +0x200 is added to the object address, and its word at +0x204 is the code address
        // called. The adjusted address goes in register 4 as the callee's first input.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00143E94ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        // The index returned in register 2 is scaled by 4 and added to the object, so the pointer
        // is read from object + 0x94 + 4 * index. For example, an index of 3 reads the word at
        // object + 0xA0.
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        // Register 16 is restored only after its last use in the element lookup above.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // The result is the unsigned byte at +0x18 of the selected element, zero-extended into
        // register 2.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0x18u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 00143EB8.</summary>
    public static void sub_00143EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143EB8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) - 0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only the low 8 bits of the incoming register 6 are kept, in register 17. This routine
        // saves and restores register 17 itself, so the value outlives the first indirect call.
        ctx->SetU64(17, ctx->GetU64(6) & 0xFFul);
        // This is the same index lookup as sub_00143E70. Register 5 is not changed before this
        // call, so the caller's value reaches the callee as is.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00143EE4ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        // The saved byte becomes register 5 for the second call.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        // The element's word at +0x20 points to another record. Its signed 16-bit value at +0x60
        // adjusts the element address passed in register 4, and its word at +0x64 is the code
        // address called.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x20u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x60u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x64u));
        uint setter = ctx->GetU32(3);
        ctx->SetU64(31, 0x00143F08ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(setter, ctx, ram);

        // Whatever the second call leaves in register 2 is what this routine hands back, since
        // nothing after that call changes register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 00143F20.</summary>
    public static void sub_00143F20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143F20u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The lookup through +0x330, +0x200 and +0x204 matches sub_00143E70 exactly.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00143F44ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // This reads the unsigned byte at +0x19 of the selected element, the same slot that
        // sub_00143F68 writes and sub_00143FB8 returns the address of.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0x19u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 00143F68.</summary>
    public static void sub_00143F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143F68u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) - 0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The low byte of register 6 is held in register 17 across the indirect call, for the
        // store at the end.
        ctx->SetU64(17, ctx->GetU64(6) & 0xFFul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00143F94ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // The byte is stored at +0x19 of the element chosen by the returned index. Register 17 is
        // restored only after this store, which still needs it.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0x19u, (byte)ctx->GetU32(17));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 00143FB8.</summary>
    public static void sub_00143FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00143FB8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00143FDCul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // Register 2 ends as the address of the byte at +0x19 rather than its value.
        ctx->SetS32(2, ctx->GetS32(2) + 0x19);
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 00144010.</summary>
    public static void sub_00144010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144010u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00144034ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // This reads the unsigned byte at +0x1B of the selected element, the same slot that
        // sub_00144058 writes and sub_001440A8 returns the address of.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0x1Bu));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 00144058.</summary>
    public static void sub_00144058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144058u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) - 0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The low byte of register 6 is kept in register 17 across the indirect call, as in
        // sub_00143F68.
        ctx->SetU64(17, ctx->GetU64(6) & 0xFFul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00144084ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // This stores the low byte of the incoming register 6 at +0x1B, matching what sub_00143F68
        // does at +0x19.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0x1Bu, (byte)ctx->GetU32(17));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 001440A8.</summary>
    public static void sub_001440A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001440A8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x001440CCul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // Register 2 ends as the element address plus 0x1B.
        ctx->SetS32(2, ctx->GetS32(2) + 0x1B);
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 001440F0.</summary>
    public static void sub_001440F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001440F0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x330u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00144114ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // This reads the unsigned byte at +0x1C of the selected element; none of the routines here
        // write to this slot.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0x1Cu));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
