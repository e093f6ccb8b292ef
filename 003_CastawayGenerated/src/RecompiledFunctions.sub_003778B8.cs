/*
 * Looks at the last pointer in a count-prefixed list held by the first argument and takes one of
 * two paths based on bits in that element's header word. It then calls the last element's handler
 * through its table and removes that element from the list. Finally, it passes any result it
 * obtained to a routine reached through the second argument. All values travel in CpuContext
 * registers: arguments arrive in registers 4 and 5, results come back in register 2, register 29
 * is the stack pointer and register 31 holds the return address. Register 18 carries the result
 * across calls and starts at −1, which means no result.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003778B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function returns before touching the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(3635384, ctx, ram)) { return; }
        // Reserves a 96-byte frame. Registers 16–18 and 31 are saved in it because this code keeps
        // values in them across the calls below, and they are restored at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        // Adding register 0, which is always zero, is a plain move. Here register 6 starts at 0
        // and later becomes a flag.
        ctx->SetS64(6, (ctx->GetS64(0) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetS64(16, (ctx->GetS64(4) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetS64(17, (ctx->GetS64(5) + ctx->GetS64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(5, 1);
        // Finds the last element: the count times 4 is added to the base pointer read from offset
        // 8, then 4 is subtracted. For count 3 and base 0x1000, the word read is at 0x1008.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8))));
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 4))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        // The top 7 bits of the element's first word act as a kind code. Only kinds 1 and 42 go on
        // to the flag test.
        ctx->SetS32(3, (int)((uint)(ctx->GetS32(4)) >> 25));
        bool typeMatches = ctx->GetS64(3) == ctx->GetS64(5);
        ctx->SetS32(18, -1);
        if (!typeMatches)
        {
            ctx->SetS32(2, 42);
            typeMatches = ctx->GetS64(3) == ctx->GetS64(2);
        }
        if (typeMatches)
        {
            // Register 6 becomes bit 4 of the header word, by copying the 1 held in register 5. If
            // that bit is clear, register 6 stays 0.
            ctx->SetS32(2, (ctx->GetS32(4) >> 4));
            ctx->SetS64(6, (ctx->GetS64(0) + ctx->GetS64(0)));
            ctx->SetS64(2, (ctx->GetS64(2) & 1));
            if (ctx->GetS64(2) != 0) { ctx->SetS64(6, ctx->GetS64(5)); }
        }
        ctx->SetS32(4, 4849664);
        // On the flag-set path, a 16-bit counter at 4849664 − 2520 is incremented before two calls
        // and decremented after them. Its address is parked in the top stack slot because register
        // 5 is reused for arguments.
        if (ctx->GetS64(6) != ctx->GetS64(0))
        {
            ctx->SetS32(5, 1);
            ctx->SetS32(3, (int)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) - 2520))));
            ctx->SetS32(2, (ctx->GetS32(4) + -2520));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetS32(2)));
            ctx->SetS32(3, (ctx->GetS32(3) + 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) - 2520, (ushort)(ctx->GetS32(3)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) >> 25));
            bool sameType = ctx->GetS64(2) == ctx->GetS64(5);
            // For kind 1 the element itself is used; for any other kind, the word at offset 36 is
            // used. In both cases 12 is added before it is passed as the third argument.
            ctx->SetS64(6, (ctx->GetS64(7) + ctx->GetS64(0)));
            if (!sameType) { ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 36)))); }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4))));
            ctx->SetS32(6, (ctx->GetS32(6) + 12));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8))));
            // Registers 7 and 8 pass stack slots 16 and 0 as further arguments. Slot 16 is read
            // back right after the call.
            ctx->SetS32(7, (ctx->GetS32(29) + 16));
            ctx->SetS64(31, 3635560);
            ctx->SetS64(8, (ctx->GetS64(29) + ctx->GetS64(0)));
            sub_00365310(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))));
            ctx->SetS64(5, (ctx->GetS64(29) + ctx->GetS64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8))));
            ctx->SetS64(31, 3635584);
            ctx->SetS32(4, (ctx->GetS32(4) + 8));
            sub_003A23E0(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            // The return value of sub_003A23E0 becomes the result kept in register 18.
            ctx->SetS64(18, (ctx->GetS64(2) + ctx->GetS64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetS64(3, (ctx->GetS64(2) & 65535));
            bool stillUsed = ctx->GetS64(3) != ctx->GetS64(0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetS32(2)));
            // When the counter drops back to 0, sub_003AD7F8 is called with three values: the
            // counter's address, the word at 5439488 − 26344, and the halfword at counter+4 plus
            // 9.
            if (!stillUsed)
            {
                ctx->SetS32(6, (int)(unchecked((ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)))));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 26344))));
                ctx->SetS64(31, 3635632);
                ctx->SetS32(6, (ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
        }
        else
        {
            // This path is also reached for kinds other than 1 and 42. Only kind 7 with bit 4 set
            // calls sub_003A8700 on the element, and its return value is kept as the result.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(3, 7);
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(4)) >> 25));
            bool isKind = ctx->GetS64(2) == ctx->GetS64(3);
            ctx->SetS64(5, (ctx->GetS64(0) + ctx->GetS64(0)));
            if (isKind)
            {
                ctx->SetS32(2, (ctx->GetS32(4) >> 4));
                ctx->SetS64(5, (ctx->GetS64(2) & 1));
            }
            if (ctx->GetS64(5) != ctx->GetS64(0))
            {
                ctx->SetS64(31, 3635684);
                ctx->SetS64(4, (ctx->GetS64(7) + ctx->GetS64(0)));
                sub_003A8700(ctx, ram);
                ctx->SetS64(18, (ctx->GetS64(2) + ctx->GetS64(0)));
            }
        }
        // The count is read again here, so the element used below is whatever is last at this
        // point. The sign test uses the count before it is shifted.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
        bool hasEntries = ctx->GetS64(2) > 0;
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2))) << 2);
        if (hasEntries)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8))));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(5, (ctx->GetS32(5) + -6264));
            // Dispatches through the table pointed to by offset 8 of the element. The signed
            // halfword at +16 is added to the element pointer to form the first argument, and the
            // word at +20 is the call target. Registers 5–7 carry two fixed addresses and the
            // value 160.
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 4))));
            ctx->SetS32(6, (ctx->GetS32(6) + -6424));
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20))));
            uint target = ctx->GetU32(3);
            ctx->SetS64(31, 3635752);
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // Decrementing the count removes the last element from the list.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetS32(2)));
        }
        ctx->SetS32(2, -1);
        // Only a result other than −1 is forwarded. sub_003A21D8 receives it as the third
        // argument, the word at offset 4 of the second argument as the second, and a pointer
        // derived through offsets 76 and 8, plus 8, as the first.
        bool noResource = ctx->GetS64(18) == ctx->GetS64(2);
        ctx->SetS64(6, (ctx->GetS64(18) + ctx->GetS64(0)));
        if (!noResource)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 76))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8))));
            ctx->SetS64(31, 3635796);
            ctx->SetS32(4, (ctx->GetS32(4) + 8));
            sub_003A21D8(ctx, ram);
        }
        // Restores the saved registers, releases the frame and returns through the saved return
        // address.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
