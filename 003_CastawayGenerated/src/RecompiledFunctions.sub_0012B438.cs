/*
 * Runs a guest routine against the emulated CPU context and RAM. Register 17 holds the object
 * pointer taken from register 4, and register 18 holds the second argument taken from register 5.
 * Most calls receive register 18 in register 4, an address inside the object in register 5 and a
 * count in register 6. The signed byte at object+134 picks the path: below 4 hands the work to
 * sub_0012B678, otherwise fixed fields are passed along, fifteen array elements are dispatched
 * through per-element tables, and later fields follow. Callee-saved registers are kept in a
 * 176-byte stack frame and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0012B438(CpuContext* ctx, byte* ram)
    {
        // Lets the dispatcher intercept entry at this function's guest address, 1225784
        // (0x12B438). When it returns true, the body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(1225784u, ctx, ram))
            return;

        // Opens a 176-byte frame. Register saves use offsets 16 to 160, and offsets 0, 4 and 8
        // later hold three computed addresses.
        ctx->SetS32(29, ctx->GetS32(29) - 176);
        // Each callee-saved register is stored before it is overwritten: register 17 is saved here
        // and only then loaded from register 4, and register 18 likewise before its copy.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // Adding register 0, the zero register, is a plain copy. Register 17 keeps the object
        // pointer for the whole function.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        // Register 7 is tested before anything can change it, and only this zero or nonzero result
        // is kept.
        bool flagIsZero = ctx->GetU64(7) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));

        // When register 7 is nonzero, sub_001B71B8 gets register 18, object+132 and a count of 1.
        if (!flagIsZero)
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 132);
            ctx->SetU64(31, 1225856ul);
            ctx->SetS32(6, 1);
            sub_001B71B8(ctx, ram);
        }
        else
        {
            // When register 7 is zero, the halfword at object+132 is set directly to -275,
            // truncated to 16 bits.
            ctx->SetS32(2, -275);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 132u, (ushort)ctx->GetU32(2));
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

        ctx->SetS32(5, ctx->GetS32(17) + 134);
        ctx->SetU64(31, 1225888ul);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        // Reads back the signed byte at object+134, the address just handed to sub_001DEF78. Both
        // comparisons, against 7 and against 4, are made now so the branches need no reload.
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 134u));
        ctx->SetU64(2, ctx->GetS64(3) < 7L ? 1ul : 0ul);
        bool notBelowSeven = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(3) < 4L ? 1ul : 0ul);

        bool finishedEarly = false;
        // The early path runs only when the byte is below 4; values from 4 upward fall through to
        // the full sequence. For example, with byte 3 both flags are false, so
        // sub_0012B678(object, register 18) runs.
        if (!notBelowSeven)
        {
            bool notBelowFour = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!notBelowFour)
            {
                ctx->SetU64(31, 1225920ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0012B678(ctx, ram);
                // The shared epilogue does not restore register 16, so each path reloads it from
                // offset 160 itself.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                finishedEarly = true;
            }
        }

        if (!finishedEarly)
        {
            // Two 32-unit spans at object+0 and object+64 go to sub_001B71B8, then one unit at
            // object+136 goes to sub_001B7348.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1225944ul);
            ctx->SetS32(6, 32);
            sub_001B71B8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 64);
            ctx->SetU64(31, 1225960ul);
            ctx->SetS32(6, 32);
            sub_001B71B8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 136);
            ctx->SetU64(31, 1225976ul);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);

            // A zero word at offset 12 of the register 18 block triggers sub_0012ACA0 on the
            // object. The same word is checked again at the end.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 1225996ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0012ACA0(ctx, ram);
            }
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 134u));

            // A byte value of 5 or more adds object+128 to the sequence; below 5 it is skipped.
            ctx->SetU64(2, ctx->GetS64(2) < 5L ? 1ul : 0ul);
            bool belowFive = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 2 is set to object+250 here and again after the call, since the call may
            // change register 2 and the value is stored at sp+0 next.
            ctx->SetS32(2, ctx->GetS32(17) + 250);
            if (!belowFive)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(17) + 128);
                ctx->SetU64(31, 1226028ul);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(17) + 250);
            }

            // Registers 20-23 and 30 receive field addresses used after the loop. Object+250, +251
            // and +252 have no free saved register, so they are parked at sp+0, +4 and +8.
            ctx->SetS32(20, ctx->GetS32(17) + 208);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(21, ctx->GetS32(17) + 224);
            ctx->SetS32(2, ctx->GetS32(17) + 251);
            ctx->SetS32(22, ctx->GetS32(17) + 240);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            ctx->SetS32(23, ctx->GetS32(17) + 244);
            ctx->SetS32(2, ctx->GetS32(17) + 252);
            ctx->SetS32(30, ctx->GetS32(17) + 249);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            // Register 16 walks the pointer array starting at object+148, and register 19 counts
            // down from 14. The first element is preloaded into register 7.
            ctx->SetS32(16, ctx->GetS32(17) + 148);
            ctx->SetS32(19, 14);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

            // Each pass calls through a table found at word +32 of the current element. The signed
            // halfword at table+16 adjusts the element pointer passed in register 4, and the word
            // at table+20 is the target. The counter goes 13 down to -1, so exactly 15 elements
            // are handled, object+148 through +204. The loop depends on registers 16 and 19
            // surviving each call.
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 134u));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32u));
                ctx->SetS32(19, ctx->GetS32(19) - 1);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                uint handler = ctx->GetU32(3);
                ctx->SetU64(31, 1226124ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                // The exit test comes after the call, so the 15th element is processed before the
                // break and the word at object+208 is never read as an element.
                if (ctx->GetS64(19) < 0L)
                    break;
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }

            // Fields after the array go out in address order. Four units at +208 and at +224 go to
            // sub_001B7508. Then 4 at +240, 5 at +244 and one each at +249, +250, +251 and +252 go
            // to sub_001DEF78, the last three addresses coming back from the stack slots.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1226148ul);
            ctx->SetS32(6, 4);
            sub_001B7508(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1226164ul);
            ctx->SetS32(6, 4);
            sub_001B7508(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1226180ul);
            ctx->SetS32(6, 4);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1226196ul);
            ctx->SetS32(6, 5);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1226212ul);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1226228ul);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1226244ul);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1226260ul);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);

            // A byte value of 6 or more adds one unit at object+254.
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 134u));
            ctx->SetU64(2, ctx->GetS64(2) < 6L ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(17) + 254);
                ctx->SetU64(31, 1226292ul);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));

            bool streamFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 16 is restored here, after the flag comparison has already been taken, so
            // the load does not affect the test.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            // When the word at register 18 + 12 is zero, the byte at object+134 is overwritten
            // with 7, so a later read of it sees a value not below 4.
            if (!streamFlagSet)
            {
                ctx->SetS32(2, 7);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 134u, (byte)ctx->GetU32(2));
            }
        }

        // Both paths meet here. Registers 17-23, 30 and 31 come back from the offsets they were
        // saved to, then the frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control returns through the dispatcher using the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
