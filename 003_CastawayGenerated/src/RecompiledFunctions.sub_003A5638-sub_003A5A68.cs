/*
 * Three routines share global state near two fixed bases: a table whose word 0 is read as a count
 * and word 8 as an array base, a shared object whose first halfword is a counter, two free lists
 * of entries, and a bounded array that records reused entries. sub_003A5638 and sub_003A5828 read
 * table elements from the top and pass them through helper calls along with stack slots. Each then
 * either pops an entry from a free list or builds a new one, and returns that entry in register 2.
 * Before a stack slot receives the shared object's address, its counter is raised; afterwards the
 * counter of whatever object the slot then holds is lowered, and sub_003AD7F8 is called when it
 * reaches zero. sub_003A5A68 only returns the global word that sub_003A5828 also returns when its
 * selector is zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a count in register 5, kept in register 18. After walking that many table elements
    /// from the top, it returns either an entry popped from the free list at 2496 below the base in
    /// register 30 or a newly built one.
    /// </summary>
    public static void sub_003A5638(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once, before the frame is built, so
        // nothing below runs.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)3823160), ctx, ram)) return;
        // Register 29 acts as the stack pointer. A 192-byte frame is reserved here and released by
        // the matching +192 just before OnReturn. Offsets 32 to 191 hold saved registers, and
        // offsets 0 to 31 are scratch slots handed to callees.
        ctx->SetS32((int)29, ctx->GetS32((int)29) + -192);
        // Registers 16 to 23 and 30 are saved as full 128-bit values because this method
        // overwrites them as loop state. They are restored from the same offsets at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 144, ctx->GetVec((int)18));
        // The first call receives the frame base as its first argument and twice the count (a left
        // shift by 1) as its second. The count itself stays in register 18 as the loop bound.
        ctx->SetU64((int)4, ctx->GetU64((int)29) + ctx->GetU64((int)0));
        ctx->SetU64((int)18, ctx->GetU64((int)5) + ctx->GetU64((int)0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 176, ctx->GetVec((int)16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 48, ctx->GetVec((int)30));
        ctx->SetS32((int)5, unchecked((int)((int)((uint)((uint)(ctx->GetU32((int)18))) << 1))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 160, ctx->GetVec((int)17));
        // Register 16 is the loop index and starts at 0.
        ctx->SetU64((int)16, ctx->GetU64((int)0) + ctx->GetU64((int)0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 128, ctx->GetVec((int)19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 112, ctx->GetVec((int)20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 96, ctx->GetVec((int)21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 80, ctx->GetVec((int)22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 64, ctx->GetVec((int)23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)29) + 32, ctx->GetU64((int)31));
        // Register 31 is loaded before each call with the value that call sees as its return
        // address. OnReturn at the end uses the value restored from offset 32 instead.
        ctx->SetU64((int)31, 3823228);
        // Register 30 holds the base for the free-list head. It is read again after the loop's
        // calls, so callees must leave it unchanged.
        ctx->SetS32((int)30, 4849664);
        sub_003B3668(ctx, ram);
        // This is a signed 64-bit test, so a count of zero or a negative count skips the loop and
        // goes straight to the free-list head.
        if (!(ctx->GetS64((int)18) > 0))
        {
            // Adding 4294964800 in 32-bit arithmetic wraps, so this reads the word 2496 bytes
            // below register 30.
            ctx->SetS32((int)16, ((int)(Ps2Memory.Read32(ctx, ram, 4294964800 + ((uint)(ctx->GetU32((int)30)))))));
        }
        else
        {
            // Loop setup. Register 23 points 26280 below the second base, at the table whose word
            // 0 is a count and word 8 an array base. Register 22 points 2520 below the first base,
            // at the shared object. Register 17 is the stack slot at offset 16.
            ctx->SetS32((int)20, 5439488);
            ctx->SetS32((int)19, 4849664);
            ctx->SetS32((int)23, ctx->GetS32((int)20) + -26280);
            ctx->SetS32((int)22, ctx->GetS32((int)19) + -2520);
            ctx->SetS32((int)17, ctx->GetS32((int)29) + 16);
            ctx->SetS32((int)21, 5439488);
            // The count is read here and again at the bottom of each pass, so each pass indexes
            // with the count as it stands after the previous pass's calls.
            ctx->SetS32((int)2, (int)((int)(Ps2Memory.Read32(ctx, ram, 4294941016 + ((uint)(ctx->GetU32((int)20)))))));
            while (true)
            {
                ctx->SetS32((int)3, ((int)(Ps2Memory.Read32(ctx, ram, 8 + ((uint)(ctx->GetU32((int)23)))))));
                // The element address is base + (count - index) * 4 - 4, so the walk runs downward
                // from the last element. With count 5, index 0 gives offset 16 (element 4) and
                // index 1 gives offset 12 (element 3).
                ctx->SetS32((int)2, ctx->GetS32((int)2) - (ctx->GetS32((int)16)));
                ctx->SetS32((int)2, unchecked((int)((int)((uint)((uint)(ctx->GetU32((int)2))) << 2))));
                ctx->SetS32((int)2, ctx->GetS32((int)2) + (ctx->GetS32((int)3)));
                ctx->SetU64((int)31, 3823288);
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetS32((int)2))) - 4))));
                // The element goes in as register 4, and the result in register 2 becomes the
                // second argument of sub_003B4E38.
                sub_003A8700(ctx, ram);
                // 4294964776 wraps to 2520 below register 19, the same address register 22 holds.
                // This halfword is raised by 1 before the object's address is stored at offset 16
                // and passed on.
                ctx->SetZ32((int)3, ((ushort)(Ps2Memory.Read16(ctx, ram, 4294964776 + ((uint)(ctx->GetU32((int)19)))))));
                ctx->SetU64((int)5, ctx->GetU64((int)2) + ctx->GetU64((int)0));
                Ps2Memory.Write32(ctx, ram, 16 + ((uint)(ctx->GetU32((int)29))), ctx->GetU32((int)22));
                ctx->SetU64((int)4, ctx->GetU64((int)17) + ctx->GetU64((int)0));
                ctx->SetS32((int)3, ctx->GetS32((int)3) + 1);
                ctx->SetU64((int)31, 3823316);
                // The counter is stored as 16 bits, so a value of 65535 becomes 0 after the
                // increment.
                Ps2Memory.Write16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)19))) + 4294964776, unchecked((ushort)((int)(ctx->GetU32((int)3)))));
                // sub_003B4E38 receives the offset-16 slot and the element result. sub_003B37D8
                // then receives the frame base and that same slot.
                sub_003B4E38(ctx, ram);
                ctx->SetU64((int)5, ctx->GetU64((int)17) + ctx->GetU64((int)0));
                ctx->SetU64((int)31, 3823328);
                ctx->SetU64((int)4, ctx->GetU64((int)29) + ctx->GetU64((int)0));
                sub_003B37D8(ctx, ram);
                // The pointer is reloaded from offset 16 rather than taken from register 22, so
                // the counter lowered belongs to whatever object the slot holds after the calls.
                ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, 16 + ((uint)(ctx->GetU32((int)29)))))));
                ctx->SetZ32((int)2, ((ushort)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 0))));
                ctx->SetS32((int)2, ctx->GetS32((int)2) + -1);
                // Only the low 16 bits are tested: 1 becomes 0 and triggers the release call,
                // while 0 becomes 65535 and does not.
                ctx->SetU64((int)3, ((uint)(ctx->GetU64((int)2))) & 65535);
                var refCountLeft = !(ctx->GetU64((int)3) == ctx->GetU64((int)0));
                Ps2Memory.Write16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 0, unchecked((ushort)((int)(ctx->GetU32((int)2)))));
                if (!(refCountLeft))
                {
                    // The release call gets three arguments: register 4 is the word 26344 below
                    // the second base, register 5 is still the object address, and register 6 is
                    // the object's halfword at offset 4 plus 9.
                    ctx->SetZ32((int)6, ((ushort)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4))));
                    ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, 4294940952 + ((uint)(ctx->GetU32((int)21)))))));
                    ctx->SetU64((int)31, 3823368);
                    ctx->SetS32((int)6, ctx->GetS32((int)6) + 9);
                    sub_003AD7F8(ctx, ram);
                }

                // The index advances, and the loop repeats while index < count as signed 64-bit
                // values. A count of 3 runs indexes 0, 1 and 2.
                ctx->SetS32((int)16, ctx->GetS32((int)16) + 1);
                ctx->SetU64((int)2, (ulong)(ctx->GetS64((int)16) < ctx->GetS64((int)18) ? 1 : 0));
                var hasMore = !(ctx->GetU64((int)2) == ctx->GetU64((int)0));
                // This reload of the table count, after the pass's calls, is the value the next
                // pass subtracts from.
                ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, 4294941016 + ((uint)(ctx->GetU32((int)20)))))));
                if (!(hasMore)) break;
            }

            // The free-list head is read here, after all the loop's calls, rather than before
            // them.
            ctx->SetS32((int)16, ((int)(Ps2Memory.Read32(ctx, ram, 4294964800 + ((uint)(ctx->GetU32((int)30)))))));
        }

        // A zero head means the list is empty, and the else branch builds a new entry instead.
        var noPooledEntry = ctx->GetU64((int)16) == ctx->GetU64((int)0);
        ctx->SetS32((int)3, 4849664);
        if (!(noPooledEntry))
        {
            // Popping the head: word 0 is a flags word, and word 16 is the next entry, which
            // becomes the new head. The flags are written back with 4 ORed in.
            ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 0))));
            ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 16))));
            // Register 5 points at a descriptor read from 8332 below the base. Its word 0 is
            // compared as a capacity, word 4 as a length, and word 8 as storage.
            ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, 4294958964 + ((uint)(ctx->GetU32((int)3)))))));
            ctx->SetU64((int)6, ctx->GetU64((int)2) | 4);
            Ps2Memory.Write32(ctx, ram, 4294964800 + ((uint)(ctx->GetU32((int)30))), ctx->GetU32((int)4));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 0, ctx->GetU32((int)6));
            ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4))));
            ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 0))));
            // When length < capacity, the entry is appended and the length raised. For example,
            // length 2 and capacity 4 writes the entry at storage + 8 and stores 3.
            ctx->SetU64((int)2, (ulong)(ctx->GetS64((int)4) < ctx->GetS64((int)2) ? 1 : 0));
            if (!(ctx->GetU64((int)2) == ctx->GetU64((int)0)))
            {
                ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 8))));
                ctx->SetS32((int)3, unchecked((int)((int)((uint)((uint)(ctx->GetU32((int)4))) << 2))));
                ctx->SetS32((int)4, ctx->GetS32((int)4) + 1);
                ctx->SetS32((int)3, ctx->GetS32((int)3) + (ctx->GetS32((int)2)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)3))), ctx->GetU32((int)16));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4, ctx->GetU32((int)4));
            }
            else
            {
                // When the array is full, the 4 bit is cleared again with mask -5, so the flag
                // stays set only on entries that were recorded.
                ctx->SetS32((int)2, -5);
                ctx->SetU64((int)2, ctx->GetU64((int)6) & ctx->GetU64((int)2));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 0, ctx->GetU32((int)2));
            }

            // Register 17 is the entry plus 12. sub_00364250 is called on it, and a zero result
            // leads to sub_003B3B98 with the same pointer and 0.
            ctx->SetS32((int)17, ctx->GetS32((int)16) + 12);
            ctx->SetU64((int)31, 3823488);
            ctx->SetU64((int)4, ctx->GetU64((int)17) + ctx->GetU64((int)0));
            sub_00364250(ctx, ram);
            var lookupHit = !(ctx->GetU64((int)2) == ctx->GetU64((int)0));
            // Register 5 is set to the frame base on every path, because sub_00364340 after the
            // branches takes it as its second argument.
            ctx->SetU64((int)5, ctx->GetU64((int)29) + ctx->GetU64((int)0));
            if (!(lookupHit))
            {
                ctx->SetU64((int)4, ctx->GetU64((int)17) + ctx->GetU64((int)0));
                ctx->SetU64((int)31, 3823508);
                ctx->SetU64((int)5, ctx->GetU64((int)0) + ctx->GetU64((int)0));
                sub_003B3B98(ctx, ram);
                ctx->SetU64((int)5, ctx->GetU64((int)29) + ctx->GetU64((int)0));
            }
        }
        else
        {
            // Empty list: sub_003AD6B8 receives the word 26344 below the second base and the value
            // 20. Its result goes to sub_003A4BC0, whose result becomes the entry.
            ctx->SetS32((int)2, 5439488);
            ctx->SetS32((int)5, 20);
            ctx->SetU64((int)31, 3823532);
            ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)2))) + 4294940952))));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64((int)31, 3823540);
            ctx->SetU64((int)4, ctx->GetU64((int)2) + ctx->GetU64((int)0));
            sub_003A4BC0(ctx, ram);
            ctx->SetU64((int)16, ctx->GetU64((int)2) + ctx->GetU64((int)0));
            ctx->SetU64((int)5, ctx->GetU64((int)29) + ctx->GetU64((int)0));
        }

        ctx->SetU64((int)31, 3823556);
        // Every path arrives here with the entry in register 16, and sub_00364340 gets entry + 12
        // and the frame base.
        ctx->SetS32((int)4, ctx->GetS32((int)16) + 12);
        sub_00364340(ctx, ram);
        // This decrement acts on the object whose address sits at offset 0. This method never
        // writes that slot itself; the frame base was passed to sub_003B3668 and sub_003B37D8.
        ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32((int)29)))))));
        ctx->SetZ32((int)2, ((ushort)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 0))));
        ctx->SetS32((int)2, ctx->GetS32((int)2) + -1);
        ctx->SetU64((int)3, ((uint)(ctx->GetU64((int)2))) & 65535);
        var refCountRemaining = !(ctx->GetU64((int)3) == ctx->GetU64((int)0));
        Ps2Memory.Write16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 0, unchecked((ushort)((int)(ctx->GetU32((int)2)))));
        if (!(refCountRemaining))
        {
            ctx->SetZ32((int)6, ((ushort)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4))));
            ctx->SetS32((int)2, 5439488);
            ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)2))) + 4294940952))));
            ctx->SetU64((int)31, 3823600);
            ctx->SetS32((int)6, ctx->GetS32((int)6) + 9);
            sub_003AD7F8(ctx, ram);
        }

        // The entry is returned in register 2.
        ctx->SetU64((int)2, ctx->GetU64((int)16) + ctx->GetU64((int)0));
        // The restores mirror the saves at the top, and register 29 is raised by 192 only after
        // them so the reads still use the frame's offsets.
        ctx->SetVec((int)17, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 160));
        ctx->SetVec((int)16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 176));
        ctx->SetVec((int)18, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 144));
        ctx->SetVec((int)19, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 128));
        ctx->SetVec((int)20, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 112));
        ctx->SetVec((int)21, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 96));
        ctx->SetVec((int)22, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 80));
        ctx->SetVec((int)23, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 64));
        ctx->SetVec((int)30, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 48));
        ctx->SetU64((int)31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)29) + 32));
        ctx->SetS32((int)29, ctx->GetS32((int)29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)31));
    }

    /// <summary>
    /// Takes a first argument in register 4 and a selector in register 5, kept in register 18. Zero
    /// returns the global word 21524 below the second base; any other value returns an entry that
    /// is either popped from a free list or newly built.
    /// </summary>
    public static void sub_003A5828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)3823656), ctx, ram)) return;
        // This sets up a 112-byte frame: offsets 0 and 16 both receive the shared object's
        // address, and offsets 32 to 111 hold saved registers.
        ctx->SetS32((int)29, ctx->GetS32((int)29) + -112);
        ctx->SetS32((int)2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 64, ctx->GetVec((int)18));
        ctx->SetU64((int)18, ctx->GetU64((int)5) + ctx->GetU64((int)0));
        // The shared counter is raised by 2 at once because the address goes into two slots. Each
        // branch lowers the counter of whatever each slot holds, once per slot.
        ctx->SetZ32((int)3, ((ushort)(Ps2Memory.Read16(ctx, ram, 4294964776 + ((uint)(ctx->GetU32((int)2)))))));
        ctx->SetS32((int)5, ctx->GetS32((int)2) + -2520);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 48, ctx->GetVec((int)19));
        Ps2Memory.Write32(ctx, ram, 16 + ((uint)(ctx->GetU32((int)29))), ctx->GetU32((int)5));
        ctx->SetS32((int)3, ctx->GetS32((int)3) + 2);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32((int)29))), ctx->GetU32((int)5));
        // Register 19 defaults to 0, and only the selector-2 path can change it.
        ctx->SetU64((int)19, ctx->GetU64((int)0) + ctx->GetU64((int)0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 96, ctx->GetVec((int)16));
        ctx->SetU64((int)5, ctx->GetU64((int)29) + ctx->GetU64((int)0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)29) + 80, ctx->GetVec((int)17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)29) + 32, ctx->GetU64((int)31));
        ctx->SetU64((int)31, 3823724);
        Ps2Memory.Write16(ctx, ram, 4294964776 + ((uint)(ctx->GetU32((int)2))), unchecked((ushort)((int)(ctx->GetU32((int)3)))));
        // sub_003A8AC8 runs with the caller's register 4 unchanged and the frame base as its
        // second argument, before the selector is tested.
        sub_003A8AC8(ctx, ram);
        var hasCount = !(ctx->GetU64((int)18) == ctx->GetU64((int)0));
        ctx->SetS32((int)16, 5439488);
        if (!(hasCount))
        {
            ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)29))) + 16))));
            ctx->SetS32((int)2, 5439488);
            // The selector-zero result is read before the two decrements.
            ctx->SetS32((int)16, ((int)(Ps2Memory.Read32(ctx, ram, 4294945772 + ((uint)(ctx->GetU32((int)2)))))));
            ctx->SetZ32((int)3, ((ushort)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32((int)5)))))));
            ctx->SetS32((int)3, ctx->GetS32((int)3) + -1);
            ctx->SetU64((int)2, ((uint)(ctx->GetU64((int)3))) & 65535);
            var firstRefLeft = !(ctx->GetU64((int)2) == ctx->GetU64((int)0));
            Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32((int)5))), unchecked((ushort)((int)(ctx->GetU32((int)3)))));
            if (!(firstRefLeft))
            {
                ctx->SetZ32((int)6, ((ushort)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4))));
                ctx->SetS32((int)2, 5439488);
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, 4294940952 + ((uint)(ctx->GetU32((int)2)))))));
                ctx->SetU64((int)31, 3823784);
                ctx->SetS32((int)6, ctx->GetS32((int)6) + 9);
                sub_003AD7F8(ctx, ram);
            }

            ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32((int)29)))))));
            ctx->SetZ32((int)2, ((ushort)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32((int)5)))))));
            ctx->SetS32((int)2, ctx->GetS32((int)2) + -1);
            ctx->SetU64((int)3, ((uint)(ctx->GetU64((int)2))) & 65535);
            var secondRefLeft = !(ctx->GetU64((int)3) == ctx->GetU64((int)0));
            Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32((int)5))), unchecked((ushort)((int)(ctx->GetU32((int)2)))));
            if (!(secondRefLeft))
            {
                ctx->SetZ32((int)6, ((ushort)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4))));
                ctx->SetS32((int)2, 5439488);
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, 4294940952 + ((uint)(ctx->GetU32((int)2)))))));
                ctx->SetU64((int)31, 3823828);
                ctx->SetS32((int)6, ctx->GetS32((int)6) + 9);
                sub_003AD7F8(ctx, ram);
            }

            // The value returned is the global word read before the release calls.
            ctx->SetU64((int)2, ctx->GetU64((int)16) + ctx->GetU64((int)0));
        }
        else
        {
            ctx->SetS32((int)5, ctx->GetS32((int)29) + 16);
            ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, 4294941016 + ((uint)(ctx->GetU32((int)16)))))));
            // For a nonzero selector, sub_003A8AC8 is called again with the table's last element
            // and the offset-16 slot. With count 3, the address is base + 12 - 4, which is element
            // 2.
            ctx->SetS32((int)17, ctx->GetS32((int)16) + -26280);
            ctx->SetS32((int)3, ((int)(Ps2Memory.Read32(ctx, ram, 8 + ((uint)(ctx->GetU32((int)17)))))));
            ctx->SetS32((int)2, unchecked((int)((int)((uint)((uint)(ctx->GetU32((int)2))) << 2))));
            ctx->SetS32((int)2, ctx->GetS32((int)2) + (ctx->GetS32((int)3)));
            ctx->SetU64((int)31, 3823868);
            ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetS32((int)2))) - 4))));
            sub_003A8AC8(ctx, ram);
            ctx->SetS32((int)2, 2);
            // Only selector 2 also fetches element count - 2 through sub_003A8700.
            if (!(ctx->GetU64((int)18) == ctx->GetU64((int)2)))
            {
                ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)29))) + 16))));
            }
            else
            {
                ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, 4294941016 + ((uint)(ctx->GetU32((int)16)))))));
                ctx->SetU64((int)19, ctx->GetU64((int)0) + ctx->GetU64((int)0));
                ctx->SetS32((int)3, ((int)(Ps2Memory.Read32(ctx, ram, 8 + ((uint)(ctx->GetU32((int)17)))))));
                // With count 3, this gives (3 - 1) * 4 - 4 = 4, which is element 1.
                ctx->SetS32((int)2, ctx->GetS32((int)2) + -1);
                ctx->SetS32((int)2, unchecked((int)((int)((uint)((uint)(ctx->GetU32((int)2))) << 2))));
                ctx->SetS32((int)2, ctx->GetS32((int)2) + (ctx->GetS32((int)3)));
                ctx->SetU64((int)31, 3823912);
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetS32((int)2))) - 4))));
                sub_003A8700(ctx, ram);
                // Register 19 takes the lookup result only when it is greater than -1. A result of
                // 5 gives 5, while -1 leaves 0.
                ctx->SetS32((int)3, -1);
                ctx->SetU64((int)3, (ulong)(ctx->GetS64((int)3) < ctx->GetS64((int)2) ? 1 : 0));
                if (ctx->GetU64((int)3) != 0)
                {
                    ctx->SetU64((int)19, ctx->GetU64((int)2));
                }

                ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)29))) + 16))));
            }

            // sub_003B4950 gets the frame base, the word at offset 16 plus 8, and register 19. Its
            // result is kept in register 18 and stored into the entry.
            ctx->SetU64((int)6, ctx->GetU64((int)19) + ctx->GetU64((int)0));
            ctx->SetU64((int)4, ctx->GetU64((int)29) + ctx->GetU64((int)0));
            ctx->SetU64((int)31, 3823944);
            ctx->SetS32((int)5, ctx->GetS32((int)5) + 8);
            sub_003B4950(ctx, ram);
            ctx->SetS32((int)7, 4849664);
            // This list's head is 2524 below the first base, and its next link is word 12 rather
            // than word 16.
            ctx->SetS32((int)16, ((int)(Ps2Memory.Read32(ctx, ram, 4294964772 + ((uint)(ctx->GetU32((int)7)))))));
            var noPooledEntry = ctx->GetU64((int)16) == ctx->GetU64((int)0);
            ctx->SetU64((int)18, ctx->GetU64((int)2) + ctx->GetU64((int)0));
            if (!(noPooledEntry))
            {
                ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 0))));
                ctx->SetS32((int)3, 4849664);
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 12))));
                ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, 4294958964 + ((uint)(ctx->GetU32((int)3)))))));
                // This is the same pop and bounded-array record as in sub_003A5638, against the
                // same descriptor at 8332 below the base.
                ctx->SetU64((int)6, ctx->GetU64((int)2) | 4);
                Ps2Memory.Write32(ctx, ram, 4294964772 + ((uint)(ctx->GetU32((int)7))), ctx->GetU32((int)4));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 0, ctx->GetU32((int)6));
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4))));
                ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 0))));
                ctx->SetU64((int)2, (ulong)(ctx->GetS64((int)4) < ctx->GetS64((int)2) ? 1 : 0));
                if (!(ctx->GetU64((int)2) == ctx->GetU64((int)0)))
                {
                    ctx->SetS32((int)2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 8))));
                    ctx->SetS32((int)3, unchecked((int)((int)((uint)((uint)(ctx->GetU32((int)4))) << 2))));
                    ctx->SetS32((int)4, ctx->GetS32((int)4) + 1);
                    ctx->SetS32((int)3, ctx->GetS32((int)3) + (ctx->GetS32((int)2)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)3))), ctx->GetU32((int)16));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4, ctx->GetU32((int)4));
                }
                else
                {
                    ctx->SetS32((int)2, -5);
                    ctx->SetU64((int)2, ctx->GetU64((int)6) & ctx->GetU64((int)2));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 0, ctx->GetU32((int)2));
                }

                // Word 12 held the next link while the entry was on the list. It is overwritten
                // only after the link has been copied to the head.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 12, ctx->GetU32((int)18));
                ctx->SetU64((int)17, ctx->GetU64((int)16) + ctx->GetU64((int)0));
            }
            else
            {
                // Empty list: a new entry comes from sub_003AD6B8 with 16 and is passed to
                // sub_003ACB48 with 7. It then gets the sub_003B4950 result at word 12 and, at
                // word 8, the address 27280 below the third base.
                ctx->SetS32((int)2, 5439488);
                ctx->SetS32((int)5, 16);
                ctx->SetU64((int)31, 3824072);
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetS32((int)2))) + 4294940952))));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64((int)16, ctx->GetU64((int)2) + ctx->GetU64((int)0));
                ctx->SetS32((int)5, 7);
                ctx->SetU64((int)4, ctx->GetU64((int)16) + ctx->GetU64((int)0));
                ctx->SetU64((int)31, 3824092);
                ctx->SetU64((int)17, ctx->GetU64((int)16) + ctx->GetU64((int)0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32((int)3, 5242880);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 12, ctx->GetU32((int)18));
                ctx->SetS32((int)3, ctx->GetS32((int)3) + -27280);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)16))) + 8, ctx->GetU32((int)3));
            }

            // Two decrements, one per stack slot, balance the +2 made on entry. Either one
            // reaching zero triggers sub_003AD7F8 with the same arguments as in sub_003A5638.
            ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, 16 + ((uint)(ctx->GetU32((int)29)))))));
            ctx->SetZ32((int)2, ((ushort)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32((int)5)))))));
            ctx->SetS32((int)2, ctx->GetS32((int)2) + -1);
            ctx->SetU64((int)3, ((uint)(ctx->GetU64((int)2))) & 65535);
            var thirdRefLeft = !(ctx->GetU64((int)3) == ctx->GetU64((int)0));
            Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32((int)5))), unchecked((ushort)((int)(ctx->GetU32((int)2)))));
            if (!(thirdRefLeft))
            {
                ctx->SetZ32((int)6, ((ushort)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4))));
                ctx->SetS32((int)2, 5439488);
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)2))) + 4294940952))));
                ctx->SetU64((int)31, 3824152);
                ctx->SetS32((int)6, ctx->GetS32((int)6) + 9);
                sub_003AD7F8(ctx, ram);
            }

            ctx->SetS32((int)5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32((int)29)))))));
            ctx->SetZ32((int)2, ((ushort)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32((int)5)))))));
            ctx->SetS32((int)2, ctx->GetS32((int)2) + -1);
            ctx->SetU64((int)3, ((uint)(ctx->GetU64((int)2))) & 65535);
            var fourthRefLeft = !(ctx->GetU64((int)3) == ctx->GetU64((int)0));
            Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32((int)5))), unchecked((ushort)((int)(ctx->GetU32((int)2)))));
            if (!(fourthRefLeft))
            {
                ctx->SetZ32((int)6, ((ushort)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)5))) + 4))));
                ctx->SetS32((int)2, 5439488);
                ctx->SetS32((int)4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)2))) + 4294940952))));
                ctx->SetU64((int)31, 3824196);
                ctx->SetS32((int)6, ctx->GetS32((int)6) + 9);
                sub_003AD7F8(ctx, ram);
            }

            // The entry held in register 17 is returned in register 2.
            ctx->SetU64((int)2, ctx->GetU64((int)17) + ctx->GetU64((int)0));
        }

        // Register 19 is restored as well, since the nonzero-selector paths overwrite it.
        ctx->SetVec((int)16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 96));
        ctx->SetVec((int)17, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 80));
        ctx->SetVec((int)18, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 64));
        ctx->SetVec((int)19, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)29) + 48));
        ctx->SetU64((int)31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)29) + 32));
        ctx->SetS32((int)29, ctx->GetS32((int)29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)31));
    }

    /// <summary>
    /// Reads the word 21524 below the second base into register 2 and returns, with no frame and no
    /// saved registers.
    /// </summary>
    public static void sub_003A5A68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)3824232), ctx, ram)) return;
        ctx->SetS32((int)3, 5439488);
        ctx->SetS32((int)2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ulong)(ctx->GetU32((int)3))) + 4294945772))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)31));
    }
}
