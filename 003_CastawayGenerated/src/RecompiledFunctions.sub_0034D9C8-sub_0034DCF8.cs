/*
 * Bit-flag and lookup helpers that act on a CPU register context and a byte array of guest memory;
 * each one leaves by returning to the address held in register 31. Arguments arrive in registers 4
 * to 7 and results leave in register 2. Register 29 is the stack pointer, which the functions that
 * call others lower to save registers 16 to 19 and 31, restoring them before they return. Several
 * functions share one layout: the object in register 4 holds six 32-bit flag words from offset 96,
 * indexed 0 to 5, which sub_0034DAD0 sets or clears and sub_0034DB40 tests; sub_0034DB80 tests the
 * same words after finding a bit position in a 16-entry row of a fixed table. sub_0034DA18 probes
 * bit positions through sub_0034DB40 using a count per index taken from a jump table, and the rest
 * clear a 48-byte block, forward calls depending on flag bits, or advance a float sum that can
 * trigger sub_0034DF10.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034D9C8(CpuContext* ctx, byte* ram)
    {
        // When this entry check returns true the function returns at once, without touching
        // registers or memory; adding register 0 elsewhere is a plain copy, as register 0 is
        // treated as zero.
        if (RuntimeDispatcher.CheckEntry(0x0034D9C8u, ctx, ram)) return;

        // Unsigned compare, so a negative index also counts as out of range: indexes 0 to 5 go
        // through the table, anything else yields 0 at the end.
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 6ul) ? 1 : 0));
        var branchCond = ctx->GetU64(2) == ctx->GetU64(0);
        // Upper half of the table address; the base is 5111808 - 16400 and each index selects a
        // 4-byte entry, so index 3 reads the word at base + 12.
        ctx->SetS32(2, 5111808);
        if (!branchCond)
        {
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -16400);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The loaded word is a code address: the four known targets each return a fixed value
            // (0, 5, 6 or 4) in register 2, and any other value is handed to the dispatcher as an
            // indirect jump.
            switch (ctx->GetU32(4))
            {
                case 0x0034D9ECu:
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0034D9F4u:
                    ctx->SetS32(2, 5);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0034D9FCu:
                    ctx->SetS32(2, 6);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0034DA04u:
                    ctx->SetS32(2, 4);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0034DA18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DA18u, ctx, ram)) return;

        // 80-byte frame holding the return address at offset 0 and registers 19, 18, 17 and 16 at
        // offsets 16, 32, 48 and 64; the arguments move into registers 18 and 19 so they survive
        // the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Same unsigned range check as sub_0034D9C8, on a table that starts 32 bytes later;
        // register 17 becomes the number of bit positions to probe for this index (5, 6, 4 or 0).
        ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 6ul) ? 1 : 0));
        var branchCond18 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branchCond18)
        {
            ctx->SetS32(2, 5111808);
            ctx->SetS32(3, (int)(ctx->GetU32(18) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -16368);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 0x0034DA5Cu:
                    ctx->SetS32(17, 5);
                    break;
                case 0x0034DA64u:
                    ctx->SetS32(17, 6);
                    break;
                case 0x0034DA6Cu:
                    ctx->SetS32(17, 4);
                    break;
                case 0x0034DA7Cu:
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }
        else
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Register 16 is the bit position counter starting at 0; with a count of 0 the loop is
        // skipped and the result is 0.
        var branchCond17 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        var found = false;
        if (!branchCond17)
        {
            // sub_0034DB40 overwrites register 4, so the object pointer is reloaded from register
            // 19 before every call; register 5 carries the index and register 6 the current bit
            // position.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            bool branchCond2;
            do
            {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0034DA9Cu);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034DB40(ctx, ram);
                var branchCond = ctx->GetU64(2) == ctx->GetU64(0);
                // The counter advances before the result is checked, so it is one past the
                // matching bit when the loop stops early.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                if (!branchCond)
                {
                    found = true;
                    break;
                }
                // Signed compare: the loop ends once the counter reaches the count, so a count of
                // 4 probes bits 0 to 3.
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(17)) ? 1 : 0));
                branchCond2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            } while (!branchCond2);
        }

        // Result is 1 when any probed bit is set for this index, otherwise 0.
        if (found)
        {
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0034DAD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DAD0u, ctx, ram)) return;

        // The index in register 5 must lie in 0..5 as a signed value; otherwise nothing is written
        // and 0 is returned.
        var branchCond = ctx->GetS64(5) >= 0L;
        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 6L) ? 1 : 0));
        if (!branchCond || ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Register 7 picks the operation, nonzero to set the bit and zero to clear it; register 6
        // gives the bit number, of which only the low 5 bits count, so 33 acts as 1.
        var branchCond652 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
        if (!branchCond652)
        {
            // The flag word address is object + 96 + index * 4; for example, index 2 with bit 3
            // reads the word at object + 104 and ORs in 8.
            ctx->SetS32(4, ctx->GetS32(4) + 96);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(6) & 31)));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        }
        else
        {
            ctx->SetS32(4, ctx->GetS32(4) + 96);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(6) & 31)));
            // NOR with zero inverts the mask, so the AND below clears only the chosen bit.
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        }
        // Both paths write the changed word back and report 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0034DB40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DB40u, ctx, ram)) return;

        // Tests a flag written by sub_0034DAD0 with the same index check and address math: 1 when
        // bit (register 6 & 31) is set, 0 when it is clear or when the index is outside 0..5.
        var branchCond = ctx->GetS64(5) >= 0L;
        // The object pointer moves to register 7 because register 4 is reused for the mask.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (!branchCond)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 6L) ? 1 : 0));
        var branchCond954 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
        if (!branchCond954)
        {
            ctx->SetS32(4, 1);
            ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
            ctx->SetS32(4, (int)(ctx->GetU32(4) << (int)(ctx->GetU32(6) & 31)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 96u));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            // Unsigned 0 < value turns any nonzero masked result into exactly 1.
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0034DB80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DB80u, ctx, ram)) return;

        // The index is copied to register 8 and must lie in 0..5 as a signed value; out of range
        // returns 0.
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        var branchCond = ctx->GetS64(8) >= 0L;
        ctx->SetU64(7, (ulong)((ctx->GetS64(8) < 6L) ? 1 : 0));
        if (!branchCond)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        var branchCond46 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(4) + 96);
        if (branchCond46)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The row starts at (4849664 - 25928) + index * 64, so each index owns 16 words and index
        // 1 starts 64 bytes in; register 4 becomes the flag word at object + 96 + index * 4.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)(ctx->GetU32(8) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + -25928);
        ctx->SetS32(3, (int)(ctx->GetU32(8) << 6));
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        bool loopCond;
        // Scans the row for the value in register 6; register 7 counts the position of the word
        // being compared and becomes the bit number once a match is found.
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (ctx->GetU64(2) != ctx->GetU64(6))
            {
                ctx->SetS32(7, ctx->GetS32(7) + 1);
            }
            else
            {
                if (ctx->GetS64(8) < 0L)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                var branchCond100 = ctx->GetU64(9) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (branchCond100)
                {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // On the first match at position p, tests bit p of the flag word, so a match in
                // the third word (p = 2) tests mask 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, (int)(ctx->GetU32(5) << (int)(ctx->GetU32(7) & 31)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // After 16 mismatches the row is exhausted and 0 is returned.
            ctx->SetU64(2, (ulong)((ctx->GetU64(7) < 16ul) ? 1 : 0));
            loopCond = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        } while (loopCond);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0034DC18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DC18u, ctx, ram)) return;

        // Zeroes the twelve 32-bit words at offsets 0 through 44, reaching some of them through
        // registers 3 and 5 (block + 12 and + 24), and returns the block pointer unchanged in
        // register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(4) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(4) + 24);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0034DC58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DC58u, ctx, ram)) return;

        // A small frame keeps register 31, which the call below overwrites.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Only bit 0 of register 5 matters; register 4 reaches sub_003C0480 unchanged as its
        // argument.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        var branchCond = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branchCond)
        {
            ctx->SetU64(31, 0x0034DC70u);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0034DC80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DC80u, ctx, ram)) return;

        // Register 16 keeps the object and register 17 the flags from register 5, since the calls
        // below overwrite the argument registers.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -16984);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Stores a fixed address, 5111808 - 16984, into the field at object + 1192 before anything
        // else.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1192u, ctx->GetU32(2));
        // A nonzero field at object + 1152 is passed to sub_004525B8 and then cleared to zero, so
        // a later run skips that call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1152u));
        var branchCond = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branchCond)
        {
            ctx->SetU64(31, 0x0034DCB4u);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1152u, ctx->GetU32(0));
        }
        // sub_0040B620 runs on every path, with object + 304 and 0 as arguments.
        ctx->SetS32(4, ctx->GetS32(16) + 304);
        ctx->SetU64(31, 0x0034DCC4u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0040B620(ctx, ram);
        // With bit 0 of the saved flags set, the result of sub_003BD250 is passed together with
        // the object to sub_003BFF60.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 0x0034DCD8u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0034DCE4u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0034DCF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DCF8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the object; a zero word at object + 0 ends the function with no calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        var branchCond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!branchCond)
        {
            ctx->SetU64(31, 0x0034DD1Cu);
            // The argument for sub_002A0318 is the word at 5308416 + 19460, loaded after the
            // return address is set but before the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u));
            sub_002A0318(ctx, ram);
            ctx->SetS32(3, 1);
            var timerActive = false;
            // Only a result of exactly 1 with a nonzero word at object + 4 takes the float path;
            // every other case calls sub_0034DF10 on the object directly.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 280u));
                    timerActive = true;
                }
            }
            if (!timerActive)
            {
                ctx->SetU64(31, 0x0034DD3Cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034DF10(ctx, ram);
            }
            else
            {
                // F0 gets a constant built from raw bits; the sum advances only when that constant
                // is less than the float from object + 280 held in F2.
                ctx->SetS32(1, 981663744);
                ctx->SetU64(1, ctx->GetU64(1) | 4719ul);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                var branchCond3 = !ctx->Cop1Condition;
                ctx->SetS32(2, 4849664);
                if (!branchCond3)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 276u));
                    // The increment is read from 4849664 + 4294966724, which wraps modulo 2^32 to
                    // 4849664 - 572; the new sum replaces the float at object + 276 before any
                    // call.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    // sub_0034DF10 is called when the sum reaches the limit in F2, or else when it
                    // exceeds a second raw-bits constant; otherwise only the stored sum changes.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
                    var branchCond2 = ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 276u, ctx->GetFpuBits(1));
                    if (!branchCond2)
                    {
                        ctx->SetS32(1, 1123024896);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    }
                    if (branchCond2 || ctx->Cop1Condition)
                    {
                        ctx->SetU64(31, 0x0034DDA4u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0034DF10(ctx, ram);
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
