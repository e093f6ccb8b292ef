/*
 * Builds a result object and fills its word at offset 12 from two arguments. The object comes off
 * a singly linked list whose head word sits at 0x4A0000 minus 2496; when that list is empty,
 * sub_003AD6B8 and sub_003A4BC0 provide it instead. Register 29 acts as the stack pointer, and
 * registers 16 to 19 and 31 are saved in a 96-byte frame and restored before returning. Registers
 * 5 and 4 carry the arguments and are processed in that order. For each argument, a tag in the top
 * seven bits of its first word chooses between sharing a counted pointer directly and calling
 * sub_003A8AC8. The object pointer comes back in register 2.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00369DE0(CpuContext* ctx, byte* ram)
        {
            // When this returns true the body is skipped entirely, so neither the frame nor any
            // register is touched.
            if (RuntimeDispatcher.CheckEntry(0x369DE0/*sub_00369DE0*/, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(7, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            // Adding register 0, which reads as zero, acts as a plain copy; register 18 keeps the
            // second argument and register 19 the first.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // The uint sum wraps modulo 2^32, so the address is 0x4A0000 minus 2496; this word is
            // the list head, and zero means the list is empty.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800)));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            bool bc_4 = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            if (!bc_4)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                // The offset wraps to 0x4A0000 minus 8332; the word loaded is a table whose offset
                // 0 is a capacity, 4 a count and 8 an array base.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                // Bit value 4 is set in the node's first word; the full branch later clears it
                // again if the node cannot be recorded.
                ctx->SetU64(6, ctx->GetU64(2) | 4);
                // Unlinks the node by making its word at offset 16 the new list head.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                // Register 2 becomes 1 only when count is below capacity, e.g. count 3, capacity 8
                // gives 1; equal values give 0.
                ctx->SetU64(2, (uint)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                    // The count times 4 indexes the word array, so with count 3 the node lands at
                    // base plus 12 and the count becomes 4.
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                ctx->SetS32(17, ctx->GetS32(16) + 12);
                ctx->SetU64(31, 3579500); /* 0x369e6c */
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Receives the address of the node's offset 12 in register 4; a zero result leads
                // to sub_003B3B98 with the same address and a zero second argument.
                sub_00364250(ctx, ram);
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    // Both outcomes leave register 17 holding the node, so later code does not
                    // depend on which one ran.
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3579520); /* 0x369e80 */
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003B3B98(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            else
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 20);
                ctx->SetU64(31, 3579544); /* 0x369e98 */
                // Loads the word at 0x530000 minus 26344, which is also the first argument for
                // sub_003AD7F8 further down; 20 goes in register 5.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3579552); /* 0x369ea0 */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003A4BC0(ctx, ram);
                // Whatever sub_003A4BC0 returns becomes the object filled in below.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            // Takes the top seven bits of the second argument's first word as a tag.
            ctx->SetS32(4, (int)(ctx->GetU32(2) >> 25));
            bool bc_81 = (ctx->GetU64(4) == ctx->GetU64(6));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool skip_81 = false;
            // Register 5 ends as 1 only when the tag is 1 or 42 and bit 4 of the word is set; e.g.
            // 0x02000010 has tag 1 and bit 4, giving 1, and any other tag gives 0.
            if (!bc_81)
            {
                ctx->SetS32(2, 42);
                skip_81 = !((ctx->GetU64(4) == ctx->GetU64(2)));
            }
            if (!skip_81)
            {
                // The shift is arithmetic, but only the lowest bit is kept afterwards, so the sign
                // does not matter.
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    ctx->SetU64(5, ctx->GetU64(6));
                }
            }
            bool bc_123 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 25));
            if (!bc_123)
            {
                ctx->SetS32(2, 1);
                bool bc_135 = (ctx->GetU64(3) == ctx->GetU64(2));
                // A tag of 1 uses the argument itself; for tag 42 the object pointed to by its
                // word at offset 36 is used instead.
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bc_135)
                {
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)));
                }
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                // Raises the 16-bit count at the shared pointer before dropping the old one, so
                // sharing a pointer with itself never reaches zero.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), ((ushort)(ctx->GetU32(2))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                // Lowers the count held through the object's current offset-12 pointer; only the
                // low 16 bits are tested, so 1 becomes 0 and triggers sub_003AD7F8.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535);
                bool bc_170 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), ((ushort)(ctx->GetU32(2))));
                if (!bc_170)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                    ctx->SetU64(31, 3579692); /* 0x369f2c */
                    // Passes the old pointer in register 5 and its halfword at offset 4 plus 9 in
                    // register 6.
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                ctx->SetS32(16, ctx->GetS32(17) + 12);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(16, ctx->GetS32(17) + 12);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3579724); /* 0x369f4c */
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // Untagged arguments go through sub_003A8AC8, which gets the argument and the slot
                // address.
                sub_003A8AC8(ctx, ram);
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(ctx->GetU32(2) >> 25));
            bool bc_355 = (ctx->GetU64(4) == ctx->GetU64(6));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool skip_355 = false;
            if (!bc_355)
            {
                ctx->SetS32(2, 42);
                skip_355 = !((ctx->GetU64(4) == ctx->GetU64(2)));
            }
            if (!skip_355)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    ctx->SetU64(5, ctx->GetU64(6));
                }
            }
            bool bc_397 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 25));
            if (!bc_397)
            {
                ctx->SetS32(2, 1);
                bool bc_409 = (ctx->GetU64(3) == ctx->GetU64(2));
                // Same tag test as for the second argument, here applied to the first.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                if (!bc_409)
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36)));
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3579812); /* 0x369fa4 */
                ctx->SetS32(5, ctx->GetS32(5) + 12);
                // Receives the object's offset-12 slot and the chosen source's offset-12 address.
                sub_003B37D8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(6, 4849664);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // Reads a 16-bit count at 0x4A0000 minus 2520; register 2 gets that same address,
                // which is stored in stack slot 0 as a temporary pointer.
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776));
                ctx->SetS32(2, ctx->GetS32(6) + -2520);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetU64(31, 3579856); /* 0x369fd0 */
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776, ((ushort)(ctx->GetU32(3))));
                // Gets the first argument and the stack slot address, so the slot may be replaced
                // before sub_003B37D8 reads it.
                sub_003A8AC8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3579868); /* 0x369fdc */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003B37D8(ctx, ram);
                // Reloads the slot, since the calls may have replaced its pointer, and releases
                // one count on whichever pointer it holds.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535);
                bool bc_470 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), ((ushort)(ctx->GetU32(2))));
                if (!bc_470)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                    ctx->SetU64(31, 3579912); /* 0x36a008 */
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            // Restores the saved registers and return address from the same offsets used on entry,
            // then pops the 96-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
