/*
 * Builds a short byte sequence in a 528-byte stack frame from a record that register 6 points to,
 * then takes one of two paths based on the record's first word and leaves a status in register 2.
 * When that word is 2, the sequence gets a prefix and a digit from the record. It is then handed
 * to routines that work on a second buffer at stack offset 144 and a table at 0x530000+4528,
 * ending with 1, 0 or -1. For any other word, two routines leave a code at stack offset 464, and a
 * chain of compares maps it to 1, 0, -1, -2 or -3. Registers follow the MIPS layout: 29 is the
 * stack pointer, 31 the return address, 4–7 arguments, 2 the result, and 0 is read as zero.
 */
namespace Castaway.Generated;

using Castaway.Core;

// Recompiled PS2 functions - auto-generated

public static unsafe partial class RecompiledFunctions
{
    // sub_004242D8 @ 0x004242D8
    public static void sub_004242D8(CpuContext* ctx, byte* ram)
    {
        // Check if we should dispatch to a replacement for this function
        if (RuntimeDispatcher.CheckEntry(0x004242D8, ctx, ram))
            return;

        // __branch holds a compare made before the next register write, so that write happens
        // whether or not the jump is taken.
        bool __branch;

        // Opens the 528-byte frame; offsets 480–527 hold saved registers 31, 17 and 16, and the
        // exit code reads them back from the same offsets and adds 528, so both ends must change
        // together.
        ctx->SetS32(29, ctx->GetS32(29) + -528);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(16));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496, ctx->GetVec(17));

        // Registers 16 and 17 keep arguments 6 and 4 across the calls below, since calls reuse the
        // argument registers.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 480, ctx->GetU64(31));

        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

        // XOR with 2 gives zero only when the record's first word equals 2, which selects the
        // block below.
        ctx->SetU64(2, ctx->GetU64(2) ^ 2);

        // Zeroes the first byte of the stack buffer that the calls below fill in.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(0) & 0xFF));

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0x4));

            ctx->SetS32(3, 5242880);

            ctx->SetS32(8, ctx->GetS32(3) + 11096);

            // Copies three signed bytes from 5242880+11096 (0x500000+11096) into stack offsets
            // 128–130.
            ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));

            ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 0x1));

            ctx->SetS32(7, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 0x2));

            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 128, (byte)(ctx->GetU32(4) & 0xFF));

            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 129, (byte)(ctx->GetU32(6) & 0xFF));

            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 130, (byte)(ctx->GetU32(7) & 0xFF));

            ctx->SetS32(5, 5242880);

            // In ASCII, adding 48 maps 0–9 to '0'–'9', so a record byte of 3 becomes 51; it then
            // overwrites offset 129, replacing the byte copied there.
            ctx->SetS32(2, ctx->GetS32(2) + 48);

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

            ctx->SetS32(5, ctx->GetS32(5) + 11104);

            // Before each call, register 31 is loaded with the address after the call, where the
            // callee reads its return point.
            ctx->SetU64(31, 0x0042433C);

            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 129, (byte)(ctx->GetU32(2) & 0xFF));

            // Called with the stack buffer and 0x500000+11104, then sub_0047C538 runs twice on the
            // buffer, first with register 17 plus 8 and then with stack offset 128.
            sub_0047C954(ctx, ram);

            ctx->SetS32(5, ctx->GetS32(17) + 8);

            ctx->SetU64(31, 0x00424348);

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

            sub_0047C538(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

            ctx->SetU64(31, 0x00424354);

            ctx->SetS32(5, ctx->GetS32(29) + 128);

            sub_0047C538(ctx, ram);

            // __cond is always 1, so this jump is unconditional; the load of the record's first
            // word into register 4 still happens first and is tested at L_L0.
            int __cond = 1;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (__cond != 0) goto L_L0;
        }
        // For other types the buffer is filled only from register 17 plus 8.
        ctx->SetS32(5, ctx->GetS32(17) + 8);

        ctx->SetU64(31, 0x00424368);

        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

        sub_0047C954(ctx, ram);

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

    L_L0:
        ctx->SetU64(2, ctx->GetU64(4) ^ 2);

        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));

        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_L3;
        }

        // From here register 16 points at the buffer at stack offset 144, not the record.
        ctx->SetS32(16, ctx->GetS32(29) + 144);

        ctx->SetS32(5, 5242880);

        ctx->SetS32(6, 5242880);

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

        ctx->SetS32(5, ctx->GetS32(5) + 11184);

        ctx->SetS32(6, ctx->GetS32(6) + 11144);

        ctx->SetU64(31, 0x00424398);

        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));

        // Arguments: buffer at offset 144, two addresses at 0x500000+11184 and +11144, and the
        // stack buffer.
        sub_003D6990(ctx, ram);

        ctx->SetS32(3, 5439488);

        ctx->SetS32(17, ctx->GetS32(3) + 4528);

        ctx->SetU64(31, 0x004243A8);

        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

        sub_003DA158(ctx, ram);

        // A zero result from either check on the table at 0x530000+4528 returns -1.
        __branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (__branch) goto L_L6;

        ctx->SetU64(31, 0x004243B8);

        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

        sub_003DA180(ctx, ram);

        __branch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!__branch)
        {
            int __cond = 1;
            ctx->SetS32(2, -1);
            if (__cond != 0) goto L_L6;
        }

        ctx->SetU64(31, 0x004243D0);

        ctx->SetS32(5, 511);

        // Called with the offset-144 buffer and 511; a result of -17 returns 1, any other negative
        // result returns 0 through L_L1, and a non-negative result goes on to L_L2.
        sub_00487BB0(ctx, ram);

        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));

        __branch = ctx->GetS64(3) >= 0;
        ctx->SetS32(2, -17);
        if (__branch) goto L_L2;

        __branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 1);
        if (__branch) goto L_L6;

    L_L1:
        {
            int __cond = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (__cond != 0) goto L_L6;
        }

    L_L2:
        __branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(0) | 50351);
        if (__branch) goto L_L5;

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

        // Stores 50351 at offset 404 and passes offset 400 with 2 to sub_00488110; its result is
        // not read and 1 is returned.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 404, (uint)(ctx->GetU32(2) & 0xFFFFFFFF));

        ctx->SetS32(5, ctx->GetS32(29) + 400);

        ctx->SetU64(31, 0x00424408);

        ctx->SetS32(6, 2);

        sub_00488110(ctx, ram);

        {
            int __cond = 1;
            ctx->SetS32(2, 1);
            if (__cond != 0) goto L_L6;
        }

    L_L3:
        ctx->SetU64(31, 0x00424418);

        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

        // Receives the record's first word, still in register 4, and 0.
        sub_00476888(ctx, ram);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 464, (uint)(ctx->GetU32(2) & 0xFFFFFFFF));

        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));

        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

        ctx->SetU64(31, 0x0042442C);

        ctx->SetS32(6, ctx->GetS32(29) + 464);

        sub_00476DA0(ctx, ram);

        // sub_00476DA0 was given offset 464 as its third argument; the code read back here decides
        // the result: 0, -4 and any positive value give 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 464));

        __branch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(4, -4);
        if (__branch) goto L_L5;

        __branch = ctx->GetU64(3) == ctx->GetU64(4);
        ctx->SetS32(2, 1);
        if (__branch) goto L_L6;

        __branch = ctx->GetS64(3) >= 0;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        if (__branch) goto L_L7;

        // Negative codes are split by range: -7, -8, -101, -120 and -121 end at L_L1 with 0, while
        // -9 to -119 other than -101, and anything below -121, give -1; for example -9 is not
        // below -119, reaches L_L9, is not -101, and returns -1.
        ctx->SetU64(2, (ctx->GetS64(3) < -6) ? 1UL : 0UL);

        __branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetS64(3) < -8) ? 1UL : 0UL);
        if (__branch) goto L_L8;

        __branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -120);
        if (__branch) goto L_L1;

        __branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, (ctx->GetS64(3) < -119) ? 1UL : 0UL);
        if (__branch) goto L_L1;

        __branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -121);
        if (__branch) goto L_L9;

        __branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (__branch) goto L_L1;
        goto L_L7;

    L_L9:
        ctx->SetS32(2, -101);

        __branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (__branch) goto L_L1;

        {
            int __cond = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
            if (__cond != 0) goto L_L7;
        }

    L_L8:
        ctx->SetS32(2, -3);

        __branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, (ctx->GetS64(3) < -2) ? 1UL : 0UL);
        if (__branch) goto L_L10;

        __branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -5);
        if (__branch) goto L_L11;

        __branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (__branch) goto L_L6;

        __branch = ctx->GetU64(3) == ctx->GetU64(4);
        ctx->SetS32(2, -1);
        if (__branch) goto L_L4;

        {
            int __cond = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
            if (__cond != 0) goto L_L7;
        }

    L_L11:
        ctx->SetS32(2, -2);

        __branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        if (__branch) goto L_L7;

        __branch = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (__branch) goto L_L7;

        {
            int __cond = 1;
            ctx->SetS32(2, 1);
            if (__cond != 0) goto L_L7;
        }

    L_L10:
        {
            int __cond = 1;
            ctx->SetS32(2, -3);
            if (__cond != 0) goto L_L6;
        }

    L_L4:
        {
            int __cond = 1;
            ctx->SetS32(2, -7);
            if (__cond != 0) goto L_L6;
        }

    L_L5:
        ctx->SetS32(2, 1);

    L_L6:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));

    L_L7:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 480));

        ctx->SetS32(29, ctx->GetS32(29) + 528);

        // Control goes back through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
