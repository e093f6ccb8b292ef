/*
 * Five routines that share one emulated register file in ctx and memory in ram, plus two handle
 * slots at 0x4A4C14 and 0x4A4C18. sub_00476290 writes a fixed series of command words and 128-bit
 * table blocks to memory-mapped words from 0x10002000 to 0x10007010, spinning after each command
 * until a status word clears its top bit. sub_004764C8 fills both slots from sub_00482560 when the
 * first slot is negative, polls a block at 0x5ABBC0 and checks a result block at 0x5ACD80, then
 * returns one of its words or a negative code. sub_004766F0 passes both slots to sub_00482570 and
 * resets the first, and sub_00476748 passes the second slot to sub_00482590. Each body with a
 * frame saves register 31 (and any of 16–21 it uses) below register 29 and restores them before
 * handing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00476290(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole body is
        // skipped, including the stack adjustment, so nothing below may assume it ran.
        if (RuntimeDispatcher.CheckEntry(0x00476290, ctx, ram)) return;
        // A 16-byte frame is opened because only register 31 needs saving; it is overwritten by
        // the call below and must come back before OnReturn.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The value put in register 31 before each call is the address the callee later gives to
        // RuntimeDispatcher.OnReturn, so it has to stay the address right after the call.
        ctx->SetU64(31, 0x4762A0);
        ctx->SetS32(4, 1);
        sub_00476218(ctx, ram);
        // Each device address is built in two steps: the high half is loaded, then the low bits
        // are ORed in, giving 0x10002010 here.
        ctx->SetS32(2, 0x10000000);
        ctx->SetS32(3, 0x40000000);
        ctx->SetU64(2, ctx->GetU64(2) | 0x2010);
        ctx->SetS32(4, 0x10000000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(4) | 0x2010);
        // Read32 is sign-extended into register 2, so the loop keeps spinning while bit 31 of the
        // status word is set; there is no timeout, so the method blocks until the device clears
        // that bit.
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        } while (ctx->GetS64(2) < 0);
        ctx->SetS32(2, 0x10000000);
        ctx->SetS32(3, 0x10000000);
        ctx->SetU64(2, ctx->GetU64(2) | 0x2000);
        ctx->SetU64(3, ctx->GetU64(3) | 0x2010);
        // Register 0 is the MIPS zero register, so this writes a zero command word to 0x10002000.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        } while (ctx->GetS64(2) < 0);
        // 0x4A0000 + 19344 gives the table address 0x4A4B90; register 5 keeps it for the block
        // reads that follow.
        ctx->SetS32(5, 0x4A0000);
        ctx->SetS32(4, 0x10000000);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 19344));
        ctx->SetU64(4, ctx->GetU64(4) | 0x7010);
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(6, 0x10000000);
        ctx->SetS32(7, 0x50000000);
        ctx->SetU64(6, ctx->GetU64(6) | 0x2000);
        // Every block goes to the same address 0x10007010, so order matters: the device receives
        // them in the sequence they are written.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
        ctx->SetS32(8, 0x10000000);
        ctx->SetU64(8, ctx->GetU64(8) | 0x2010);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(5) + 16)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(5) + 32)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(5) + 48)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(5) + 64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
        // Offsets here are 0, 16, 32, 48 and then 64 four times, so eight blocks are sent in all,
        // the last four identical.
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(5) + 64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(5) + 64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(5) + 64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(3));
        // The 0x50000000 command is written only after all eight blocks, and the wait after it
        // polls 0x10002010 held in register 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(7));
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
        } while (ctx->GetS64(2) < 0);
        ctx->SetS32(2, 0x10000000);
        ctx->SetS32(3, 0x58000000);
        ctx->SetU64(2, ctx->GetU64(2) | 0x2000);
        ctx->SetS32(4, 0x10000000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(4) | 0x2010);
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        } while (ctx->GetS64(2) < 0);
        // 0x4A0000 + 19424 is 0x4A4BE0, 80 bytes past the first table, which is just past its five
        // distinct 16-byte blocks; two blocks from here are sent.
        ctx->SetS32(3, 0x4A0000);
        ctx->SetS32(4, 0x10000000);
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 19424));
        ctx->SetU64(4, ctx->GetU64(4) | 0x7010);
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(5, 0x10000000);
        ctx->SetS32(6, 0x60000000);
        ctx->SetU64(5, ctx->GetU64(5) | 0x2000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
        ctx->SetS32(7, 0x10000000);
        ctx->SetU64(7, ctx->GetU64(7) | 0x2010);
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(6));
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        } while (ctx->GetS64(2) < 0);
        ctx->SetS32(2, 0x10000000);
        // unchecked keeps the bit pattern, so the low 32 bits written to the device are 0x90000000
        // even though the register holds a negative value.
        ctx->SetS32(3, unchecked((int)0x90000000));
        ctx->SetU64(2, ctx->GetU64(2) | 0x2000);
        ctx->SetS32(4, 0x10000000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(4) | 0x2010);
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        } while (ctx->GetS64(2) < 0);
        // The opening 0x40000000 write and zero command are repeated here, each again followed by
        // its own wait.
        ctx->SetS32(2, 0x10000000);
        ctx->SetS32(3, 0x40000000);
        ctx->SetU64(2, ctx->GetU64(2) | 0x2010);
        ctx->SetS32(4, 0x10000000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(4) | 0x2010);
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        } while (ctx->GetS64(2) < 0);
        ctx->SetS32(2, 0x10000000);
        ctx->SetS32(3, 0x10000000);
        ctx->SetU64(2, ctx->GetU64(2) | 0x2000);
        ctx->SetU64(3, ctx->GetU64(3) | 0x2010);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        } while (ctx->GetS64(2) < 0);
        // Register 31 is reloaded from the frame before the frame is released, so OnReturn
        // receives the caller's address rather than 0x4762A0.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_004764C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004764C8, ctx, ram)) return;
        // The 160-byte frame holds saved registers 16–21 and 31 at offsets 48–144, plus a
        // parameter block at offset 16 and an outgoing word at offset 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetU64(20));
        ctx->SetS32(20, 0x4A0000);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(17));
        // The slot at 0x4A4C14 (0x4A0000 + 19476) decides whether the setup calls run; any
        // non-negative value skips them.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 19476)));
        // Register 17 starts at zero and counts failed polls in the retry loop below.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU64(18));
        bool alreadyOpen = ctx->GetS64(2) >= 0;
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(16));
        if (!alreadyOpen)
        {
            // The block at register 29 + 16 gets 1 at +20, 1 at +24 and pointer 0x508E78 at +36,
            // and its address goes in register 4 for sub_00482560.
            ctx->SetS32(2, 0x510000);
            ctx->SetS32(16, 1);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -29064));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(2));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(16));
            ctx->SetU64(31, 0x47651C);
            // Register 18 holds −1 so both results can be compared against it; −1 is treated as
            // failure.
            ctx->SetS32(18, -1);
            sub_00482560(ctx, ram);
            bool firstFailed = ctx->GetU64(2) == ctx->GetU64(18);
            // The result is stored in the slot even on failure, so a −1 result leaves the slot
            // negative and the next call retries setup.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 19476), ctx->GetU32(2));
            if (firstFailed)
            {
                ctx->SetS32(2, -101);
                Epilogue(ctx, ram);
                return;
            }
            // The second call reuses the block with +24 set to zero and +36 pointing at 0x508E88;
            // its result goes to 0x4A4C18.
            ctx->SetS32(2, 0x510000);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -29048));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(2));
            ctx->SetU64(31, 0x476548);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            sub_00482560(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 0x4A0000);
            bool secondFailed = ctx->GetU64(16) == ctx->GetU64(18);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 19480), ctx->GetU32(16));
            // On a second failure the first slot is passed to sub_00482570 and then overwritten
            // with register 16, which is −1 here, so both slots end at −1 before −101 is returned.
            if (secondFailed)
            {
                ctx->SetU64(31, 0x476560);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 19476)));
                sub_00482570(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 19476), ctx->GetU32(16));
                ctx->SetS32(2, -101);
                Epilogue(ctx, ram);
                return;
            }
        }
        // sub_00476DA0 is called with registers 4, 5 and 6 all zero, then sub_004825A0 with the
        // first slot and sub_004853F0 with zero.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x47657C);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00476DA0(ctx, ram);
        ctx->SetU64(31, 0x476584);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 19476)));
        sub_004825A0(ctx, ram);
        ctx->SetU64(31, 0x47658C);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004853F0(ctx, ram);
        ctx->SetS32(16, 0x5B0000);
        while (true)
        {
            // Each attempt calls sub_00485A38 with 0x5ABBC0, 0x80000400 and zero; register 18
            // keeps 0x5ABBC0 for the checks that follow.
            ctx->SetS32(5, unchecked((int)0x80000000));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + -17472));
            ctx->SetU64(5, ctx->GetU64(5) | 0x400);
            ctx->SetU64(31, 0x4765E0);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00485A38(ctx, ram);
            bool started = ctx->GetS64(2) >= 0;
            ctx->SetS32(18, (int)(ctx->GetS32(16) + -17472));
            // A negative result from sub_00485A38 passes 0x508EA0 to sub_00484B68 and then spins
            // forever, so this path never returns.
            if (!started)
            {
                ctx->SetS32(4, 0x510000);
                ctx->SetU64(31, 0x4765F4);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -29024));
                sub_00484B68(ctx, ram);
                while (true)
                {
                }
            }
            // A nonzero word at 0x5ABBC0 + 36 ends the loop; zero means another attempt after a
            // delay.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36)));
            bool notReady = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(21, 0x5B0000);
            if (!notReady) break;
            ctx->SetS32(2, (int)(ctx->GetS32(17) + 1));
            ctx->SetS32(3, 0x100000);
            // A pure busy-wait of 0x100000 decrements between attempts.
            do
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
            } while (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // After the count is incremented it must stay below 512: the first miss makes it 1,
            // and the 512th miss makes it 512, which fails the test and returns −91.
            ctx->SetU64(2, (ulong)((ctx->GetS64(17) < 512) ? 1 : 0));
            bool retriesExhausted = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 0x510000);
            if (retriesExhausted)
            {
                ctx->SetU64(31, 0x4766C0);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -29024));
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, -91);
                Epilogue(ctx, ram);
                return;
            }
        }
        // Register 17 now changes role to the result block address 0x5B0000 − 11904 = 0x5ACD80,
        // also passed in register 9.
        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(17, (int)(ctx->GetS32(21) + -11904));
        ctx->SetS32(7, 0x5B0000);
        ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, (int)(ctx->GetS32(7) + -17344));
        // A zero word at register 29 + 0 is an extra outgoing argument for sub_00485C18, next to
        // 0x5ABBC0, 0xFE, 0, 0x5ABC40, 0x30, 0x5ACD80, 0xC and 0 in registers 4–11.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, 0xFE);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, 0x30);
        ctx->SetS32(10, 0xC);
        ctx->SetU64(31, 0x476654);
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00485C18(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 19476)));
        ctx->SetU64(31, 0x476660);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // The result of sub_00485C18 is held in register 16 across sub_00482580, which is given
        // the first slot; only then is its sign tested.
        sub_00482580(ctx, ram);
        // Each failure path below zeroes the word at 0x5ABBC0 + 36 before returning, so the next
        // call polls afresh.
        if (ctx->GetS64(16) < 0)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 36), ctx->GetU32(0));
            ctx->SetS32(2, -91);
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        // The word at result + 4 must be at least 522; a smaller value passes 0x508EB8 to
        // sub_00484B68 and returns −120.
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 522) ? 1 : 0));
        bool firstFieldValid = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 0x510000);
        if (!firstFieldValid)
        {
            ctx->SetU64(31, 0x476688);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -29000));
            sub_00484B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 36), ctx->GetU32(0));
            ctx->SetS32(2, -120);
            Epilogue(ctx, ram);
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        // The word at result + 8 must be at least 526, else 0x508EE0 is reported and −121
        // returned; register 18 equals register 19 here, so the same +36 word is cleared.
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 526) ? 1 : 0));
        bool secondFieldValid = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 0x510000);
        if (!secondFieldValid)
        {
            ctx->SetU64(31, 0x4766AC);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -28960));
            sub_00484B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 36), ctx->GetU32(0));
            ctx->SetS32(2, -121);
            Epilogue(ctx, ram);
            return;
        }
        // On success register 2 returns the first word of the result block at 0x5ACD80.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) - 11904)));
        Epilogue(ctx, ram);

        // Shared by every exit of sub_004764C8; it restores all seven saved registers from the
        // offsets used at entry and releases the 160 bytes, so each exit sets register 2 before
        // calling it.
        static void Epilogue(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
    public static void sub_004766F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004766F0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetS32(16, 0x4A0000);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 19476)));
        // With a negative first slot nothing is released and the method goes straight to returning
        // 1.
        bool notOpen = ctx->GetS64(2) < 0;
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!notOpen)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x476718);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_00476DA0 is called with three zero arguments before either slot is passed on.
            sub_00476DA0(ctx, ram);
            ctx->SetU64(31, 0x476720);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 19476)));
            sub_00482570(ctx, ram);
            ctx->SetS32(3, 0x4A0000);
            ctx->SetS32(2, -1);
            // The second slot is read into register 4 before the first slot is set to −1, and only
            // the first slot is reset; 0x4A4C18 keeps its value.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 19480)));
            ctx->SetU64(31, 0x476734);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 19476), ctx->GetU32(2));
            sub_00482570(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // Register 2 is set to 1 on both paths, so callers always get 1.
        ctx->SetS32(2, 1);
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00476748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00476748, ctx, ram)) return;
        ctx->SetS32(2, 0x4A0000);
        // No frame is set up and register 31 is left as the caller set it, so sub_00482590 returns
        // straight to this method's caller with the second slot as its argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 19480)));
        sub_00482590(ctx, ram);
    }
    public static void sub_00476758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00476758, ctx, ram)) return;
        // Releases 80 bytes of the caller's frame from register 29 and continues into sub_00476760
        // with register 31 untouched, so that routine returns directly to the original caller.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        sub_00476760(ctx, ram);
    }
}
