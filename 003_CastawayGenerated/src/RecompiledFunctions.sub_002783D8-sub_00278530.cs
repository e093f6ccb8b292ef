/*
 * Two routines run on a register context and guest RAM, following the MIPS convention the code
 * plainly uses: register 29 is the stack pointer, 31 the return address, 4 to 7 the arguments, 2
 * the result, and register 0 reads as zero, so adding it makes a plain copy. sub_002783D8 gets a
 * block from sub_00344028 and two values from further calls. It then tests its second argument
 * with sub_0047C808 against up to five fixed addresses, turns the first zero result into a pair of
 * flags for sub_004629A8, and returns the block. sub_00278530 picks one of four fixed word tables
 * by the word at offset 424 of the structure passed in, writes that table into the structure,
 * fills a trailing area with one repeated word, and in two of the cases calls another routine.
 * Both start with RuntimeDispatcher.CheckEntry and end with RuntimeDispatcher.OnReturn, restoring
 * the registers they saved on entry from their own stack frame just before that last call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a value in register 5 and returns in register 2 the block from sub_00344028. It uses
    /// an 80-byte frame with the return address at offset 0 and vector registers 19, 18, 17 and 16
    /// at offsets 16, 32, 48 and 64.
    /// </summary>
    public static unsafe void sub_002783D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method leaves before the stack pointer is lowered, so
        // nothing has to be undone on that path.
        if (RuntimeDispatcher.CheckEntry(0x002783D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);

        // Register 4 is the argument for sub_00344028. None of the stores below read it, so
        // setting it among them is harmless.
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 32)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 64)), ctx->GetVec(16));
        // The incoming second argument moves to register 18 only after the old register 18 has
        // been stored at offset 32. Register 5 is reused for other arguments later, and every
        // sub_0047C808 test below reads the argument from register 18.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 48)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 16)), ctx->GetVec(19));
        // The return address must be saved here because register 31 is overwritten before each
        // call below.
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 0)), ctx->GetU64(31));
        // Before each call, register 31 gets the address just past that call, which gives the
        // callee its return address.
        ctx->SetU64(31, 0x00278400);
        // The read at offset 1664 after the call expects register 16 to still hold 0x004A0000 when
        // sub_00344028 returns.
        ctx->SetS32(16, 0x004A0000);
        sub_00344028(ctx, ram);
        // The block from sub_00344028 is kept in register 19 until the end. It is the value the
        // method returns.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // Stores a single zero byte at the first byte of the block.
        Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU64(19))), unchecked((byte)(ctx->GetU64(0))));
        ctx->SetU64(31, 0x00278410);
        // Reads the word at 0x004A0000 + 1664 = 0x004A0680 as the only argument for sub_004111B8.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU64(16) + 1664)))));
        sub_004111B8(ctx, ram);
        // The same word is read again after the call instead of reusing register 4. The result of
        // sub_004111B8 then becomes the second argument of sub_00411190.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU64(16) + 1664)))));
        ctx->SetU64(31, 0x0027841C);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00411190(ctx, ram);
        // Register 16 no longer needs the 0x004A0000 base. From here on it holds the result of
        // sub_00411190, later passed as register 4 to sub_004629A8.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 0x00510000);
        ctx->SetU64(31, 0x0027842C);
        // Reads the word at 0x00510000 + 20124 = 0x00514E9C as the argument for sub_00344E98.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU64(2) + 20124)))));
        sub_00344E98(ctx, ram);
        ctx->SetS32(4, 0x004C0000);
        // Register 17 keeps the result of sub_00344E98. It becomes register 7 for sub_004629A8.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // 0x004C0000 + 2384 gives 0x004C0950, the first address tested.
        ctx->SetS32(4, ctx->GetS32(4) + 2384);
        ctx->SetU64(31, 0x00278440);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // First of up to five sub_0047C808 calls, each with register 5 holding the saved argument
        // and register 4 holding 0x004C0000 plus an offset. The chain stops at the first zero
        // result, trying offsets 2384, 2400, 2352, 2368 and finally 2336.
        sub_0047C808(ctx, ram);
        // argumentsSet marks branches that already loaded registers 4 to 7. matched becomes false
        // only when none of the first four tests returned zero.
        bool argumentsSet = false;
        bool matched = true;
        bool branchCondition = (ctx->GetU64(2) == ctx->GetU64(0));
        if (branchCondition)
        {
            // A match on 2384 gives register 5 = 1 and register 6 = 0. The other matches give
            // (1,1) for 2400, (0,0) for 2352 and (0,1) for 2368; register 6 = 1 comes from the
            // shared block below.
            ctx->SetS32(5, 1);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            argumentsSet = true;
        }
        else
        {
            ctx->SetS32(4, 0x004C0000);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00278468);
            ctx->SetS32(4, ctx->GetS32(4) + 2400);
            sub_0047C808(ctx, ram);
            // The condition is captured before register 4 is reset to the base, so that reset
            // cannot change the outcome. It only prepares the next address.
            bool branchCondition3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 0x004C0000);
            if (!branchCondition3)
            {
                // Match on 2400: only register 5 is set here, and registers 4, 7 and register 6 =
                // 1 come from the shared block.
                ctx->SetS32(5, 1);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00278484);
                // 0x004C0000 + 2352 gives 0x004C0930 for the third test.
                ctx->SetS32(4, ctx->GetS32(4) + 2352);
                sub_0047C808(ctx, ram);
                bool branchCondition5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                if (!branchCondition5)
                {
                    // Match on 2352: both flags are zero, and all four argument registers are set
                    // here.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    argumentsSet = true;
                }
                else
                {
                    ctx->SetS32(4, 0x004C0000);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002784AC);
                    // 0x004C0000 + 2368 gives 0x004C0940 for the fourth test.
                    ctx->SetS32(4, ctx->GetS32(4) + 2368);
                    sub_0047C808(ctx, ram);
                    bool branchCondition7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Set after the condition is captured. On the no-match path, register 4 still
                    // holds this base when the fifth offset is added.
                    ctx->SetS32(4, 0x004C0000);
                    if (branchCondition7)
                    {
                        // None of the four addresses matched, so sub_004629A8 and sub_003D6990 are
                        // skipped and only the fifth test runs.
                        matched = false;
                    }
                    else
                    {
                        // Match on 2368: register 5 = 0 here, and the shared block supplies
                        // register 6 = 1.
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
        }
        if (matched)
        {
            // Skipped for the 2384 and 2352 matches, which already set registers 4, 6 and 7.
            if (!argumentsSet)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
            }
            ctx->SetU64(31, 0x002784CC);
            // Called with register 4 = the sub_00411190 result, register 5 and register 6 = the
            // two flags, and register 7 = the sub_00344E98 result.
            sub_004629A8(ctx, ram);
            ctx->SetS32(5, 0x004C0000);
            // Following the MIPS float convention, float register 0 carries the float result of
            // sub_004629A8 and float register 12 the first float argument. This copy passes that
            // result on to sub_003D6990.
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            // 0x004C0000 - 32 gives 0x004BFFE0 as the second argument, with the block as the
            // first.
            ctx->SetS32(5, ctx->GetS32(5) + -32);
            ctx->SetU64(31, 0x002784E0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002784F4);
            // Register 4 still holds 0x004C0000 from before the fourth test, so adding 2336 gives
            // 0x004C0920.
            ctx->SetS32(4, ctx->GetS32(4) + 2336);
            sub_0047C808(ctx, ram);
            bool branchCondition8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 0x004C0000);
            // sub_0047C954 runs only when this fifth test returns zero. Otherwise nothing more
            // happens before the shared tail.
            if (!branchCondition8)
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00278508);
                // 0x004C0000 + 2416 gives 0x004C0970 as the second argument, with the block as the
                // first.
                ctx->SetS32(5, ctx->GetS32(5) + 2416);
                sub_0047C954(ctx, ram);
            }
        }
        ctx->SetU64(31, 0x00278510);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Every path reaches this call, made with the block as its only argument.
        sub_0047CA6C(ctx, ram);
        // The block address becomes the return value. It was kept in register 19 because that
        // register survives the calls above.
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        // Restores the saved registers from the same offsets they were saved to, return address
        // last.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 64))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 32))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 0))));
        // Releases the 80-byte frame before OnReturn receives the restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a structure address in register 4 and rewrites bytes 0 to 139 of it. Words at offsets
    /// 0 to 56 come from one of four tables chosen by the word at offset 424, and offsets 60 to 139
    /// get one repeated word. The 16-byte frame holds only the return address.
    /// </summary>
    public static unsafe void sub_00278530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00278530, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);

        // Register 4 is copied to register 15 because register 4 is reused for table words and as
        // a counter. Register 15 is the only register that points at the structure throughout.
        ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 0)), ctx->GetU64(31));
        ctx->SetS32(2, 3);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 424)))));
        // Checks the selector against 3. Selector 3 takes the first table with no call, 2 the
        // second table and then sub_002788B8, 1 the third table with no call, and any other value,
        // zero included, the fourth table and then sub_00278AE0.
        bool branchCondition = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 2 is reloaded only after the condition is captured, so it already holds 2 for
        // the next comparison without changing this one.
        ctx->SetS32(2, 2);
        if (!branchCondition)
        {
            // Each table word is built in two steps: the upper 16 bits are set first and the lower
            // 16 bits are OR-ed in below. The OR only fills the zero low half, so within each
            // register the upper half must come first.
            ctx->SetS32(4, unchecked((int)0x87500000));
            ctx->SetS32(5, 0x1E590000);
            ctx->SetS32(6, 0x31320000);
            ctx->SetS32(7, 0x60210000);
            ctx->SetS32(10, unchecked((int)0x81F40000));
            ctx->SetS32(11, unchecked((int)0xD6BE0000));
            ctx->SetS32(12, unchecked((int)0xE33B0000));
            ctx->SetS32(2, unchecked((int)0x943C0000));
            ctx->SetS32(3, 0x0D350000);
            ctx->SetS32(8, unchecked((int)0xF9E10000));
            ctx->SetS32(9, 0x03EE0000);
            ctx->SetU64(2, ctx->GetU64(2) | 0xD197);
            ctx->SetU64(3, ctx->GetU64(3) | 0x802D);
            ctx->SetU64(4, ctx->GetU64(4) | 0x49C1);
            ctx->SetU64(5, ctx->GetU64(5) | 0x187B);
            ctx->SetU64(6, ctx->GetU64(6) | 0x7DCF);
            ctx->SetU64(7, ctx->GetU64(7) | 0x089A);
            ctx->SetU64(10, ctx->GetU64(10) | 0x5D63);
            ctx->SetU64(11, ctx->GetU64(11) | 0x9E96);
            ctx->SetU64(12, ctx->GetU64(12) | 0xE101);
            ctx->SetU64(8, ctx->GetU64(8) | 0x357C);
            ctx->SetU64(9, ctx->GetU64(9) | 0x081F);
            // Stores run out of offset order, and some registers are stored more than once:
            // register 2 goes to offsets 28, 36 and 40, and register 3 to 32, 52 and 56. Together
            // they cover every word from 0 to 56.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15))), unchecked((uint)(ctx->GetU64(4))));
            ctx->SetS32(13, unchecked((int)0x9F930000));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 4)), unchecked((uint)(ctx->GetU64(5))));
            // Register 4 becomes the fill pointer at structure + 60 only after its table word has
            // been stored at offset 0. Swapping these two steps would store the pointer in place
            // of the table word.
            ctx->SetS32(4, ctx->GetS32(15) + 60);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 8)), unchecked((uint)(ctx->GetU64(6))));
            ctx->SetU64(13, ctx->GetU64(13) | 0xFF74);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 12)), unchecked((uint)(ctx->GetU64(7))));
            // A counter of 19 gives 20 stores: it counts 19 down to 0, and the loop ends when it
            // reaches -1.
            ctx->SetS32(5, 0x13);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 16)), unchecked((uint)(ctx->GetU64(10))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 20)), unchecked((uint)(ctx->GetU64(11))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 24)), unchecked((uint)(ctx->GetU64(12))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 40)), unchecked((uint)(ctx->GetU64(2))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 44)), unchecked((uint)(ctx->GetU64(8))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 48)), unchecked((uint)(ctx->GetU64(9))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 56)), unchecked((uint)(ctx->GetU64(3))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 28)), unchecked((uint)(ctx->GetU64(2))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 32)), unchecked((uint)(ctx->GetU64(3))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 36)), unchecked((uint)(ctx->GetU64(2))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 52)), unchecked((uint)(ctx->GetU64(3))));
            bool branchCondition2;
            do
            {
                // Writes the fill word in register 13 to offsets 60, 64 and so on up to 136, so
                // the last byte written is 139. The pointer ends at structure + 140.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(4))), unchecked((uint)(ctx->GetU64(13))));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                branchCondition2 = ctx->GetS64(5) >= 0;
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            }
            while (branchCondition2);
            // Register 31 was not changed on this path, so the reload restores the same value.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 0))));
        }
        else
        {
            // Second comparison, against 2. Register 2 is then reloaded with 1 for the third
            // comparison.
            bool branchCondition4 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, 1);
            if (!branchCondition4)
            {
                ctx->SetS32(3, 0x4F5D0000);
                ctx->SetS32(4, unchecked((int)0xD6540000));
                ctx->SetS32(5, unchecked((int)0xB0CF0000));
                ctx->SetS32(7, unchecked((int)0xE1DC0000));
                ctx->SetS32(8, 0x00090000);
                ctx->SetS32(9, 0x57430000);
                ctx->SetS32(10, 0x2B360000);
                ctx->SetS32(11, 0x5C310000);
                ctx->SetS32(6, 0x642B0000);
                ctx->SetS32(12, 0x761A0000);
                ctx->SetS32(13, 0x31EC0000);
                ctx->SetS32(14, unchecked((int)0xCBE30000));
                ctx->SetS32(2, 0x7BDA0000);
                ctx->SetU64(6, ctx->GetU64(6) | 0x7D1C);
                ctx->SetU64(2, ctx->GetU64(2) | 0x0441);
                ctx->SetU64(3, ctx->GetU64(3) | 0x9740);
                ctx->SetU64(4, ctx->GetU64(4) | 0xC6FA);
                ctx->SetU64(5, ctx->GetU64(5) | 0x989C);
                ctx->SetU64(7, ctx->GetU64(7) | 0xEDC9);
                ctx->SetU64(8, ctx->GetU64(8) | 0xB830);
                ctx->SetU64(9, ctx->GetU64(9) | 0x7BC5);
                ctx->SetU64(10, ctx->GetU64(10) | 0x3F80);
                ctx->SetU64(11, ctx->GetU64(11) | 0x0F16);
                ctx->SetU64(12, ctx->GetU64(12) | 0xA830);
                ctx->SetU64(13, ctx->GetU64(13) | 0xEBFD);
                ctx->SetU64(14, ctx->GetU64(14) | 0xD69E);
                // Register 3 is stored at offset 0 before it becomes the fill pointer, and
                // register 4 at offset 4 before it becomes the counter. Here register 6 goes to 32
                // and 36, and register 2 to 52 and 56.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15))), unchecked((uint)(ctx->GetU64(3))));
                ctx->SetS32(24, unchecked((int)0x9F930000));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 4)), unchecked((uint)(ctx->GetU64(4))));
                ctx->SetS32(3, ctx->GetS32(15) + 60);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 8)), unchecked((uint)(ctx->GetU64(5))));
                ctx->SetU64(24, ctx->GetU64(24) | 0xFF74);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 12)), unchecked((uint)(ctx->GetU64(7))));
                ctx->SetS32(4, 0x13);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 16)), unchecked((uint)(ctx->GetU64(8))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 20)), unchecked((uint)(ctx->GetU64(9))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 24)), unchecked((uint)(ctx->GetU64(10))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 28)), unchecked((uint)(ctx->GetU64(11))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 36)), unchecked((uint)(ctx->GetU64(6))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 40)), unchecked((uint)(ctx->GetU64(12))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 44)), unchecked((uint)(ctx->GetU64(13))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 48)), unchecked((uint)(ctx->GetU64(14))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 56)), unchecked((uint)(ctx->GetU64(2))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 32)), unchecked((uint)(ctx->GetU64(6))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 52)), unchecked((uint)(ctx->GetU64(2))));
                bool branchCondition5;
                do
                {
                    // Same 20 stores of the fill word, from register 24, over offsets 60 to 136.
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(3))), unchecked((uint)(ctx->GetU64(24))));
                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                    branchCondition5 = ctx->GetS64(4) >= 0;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (branchCondition5);
                ctx->SetU64(31, 0x002786F0);
                // Register 31 is overwritten for this call. The saved return address is read back
                // from frame offset 0 right after it.
                sub_002788B8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 0))));
            }
            else
            {
                // Third comparison, against 1. Selector 1 leads to the third table; any other
                // value leads to the fourth.
                bool branchCondition7 = !(ctx->GetU64(3) == ctx->GetU64(2));
                // Set after the comparison is captured. The fourth table takes the upper half of
                // its register 3 word from this assignment and ORs in the lower half later. The
                // selector-1 path overwrites register 3 before using it.
                ctx->SetS32(3, 0x2CCF0000);
                if (!branchCondition7)
                {
                    ctx->SetS32(2, unchecked((int)0xC45A0000));
                    ctx->SetS32(3, unchecked((int)0xC1D90000));
                    ctx->SetS32(4, 0x0BEC0000);
                    ctx->SetS32(10, 0x5AFF0000);
                    ctx->SetS32(11, unchecked((int)0xBB2A0000));
                    ctx->SetS32(12, unchecked((int)0xEC600000));
                    ctx->SetS32(13, 0x2CCF0000);
                    ctx->SetS32(14, unchecked((int)0x8B8C0000));
                    ctx->SetS32(5, unchecked((int)0xAD8C0000));
                    ctx->SetS32(6, unchecked((int)0xD5C20000));
                    ctx->SetS32(7, 0x01830000);
                    ctx->SetS32(8, 0x4CCB0000);
                    ctx->SetS32(9, unchecked((int)0x988A0000));
                    ctx->SetU64(5, ctx->GetU64(5) | 0x0AEE);
                    ctx->SetU64(6, ctx->GetU64(6) | 0x4376);
                    ctx->SetU64(2, ctx->GetU64(2) | 0x417B);
                    ctx->SetU64(3, ctx->GetU64(3) | 0xC5ED);
                    ctx->SetU64(4, ctx->GetU64(4) | 0x386F);
                    ctx->SetU64(10, ctx->GetU64(10) | 0x4D3A);
                    ctx->SetU64(11, ctx->GetU64(11) | 0x18C3);
                    ctx->SetU64(12, ctx->GetU64(12) | 0xDB36);
                    ctx->SetU64(13, ctx->GetU64(13) | 0x500A);
                    ctx->SetU64(14, ctx->GetU64(14) | 0xC935);
                    ctx->SetU64(7, ctx->GetU64(7) | 0x7CA9);
                    ctx->SetU64(8, ctx->GetU64(8) | 0x12CC);
                    ctx->SetU64(9, ctx->GetU64(9) | 0x2D13);
                    // Register 2 is stored at offset 0 before it becomes the fill pointer, and
                    // register 3 at offset 4 before it becomes the counter. Register 5 goes to 32
                    // and 52, and register 6 to 36 and 56.
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15))), unchecked((uint)(ctx->GetU64(2))));
                    ctx->SetS32(24, unchecked((int)0x9F930000));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 4)), unchecked((uint)(ctx->GetU64(3))));
                    ctx->SetS32(2, ctx->GetS32(15) + 60);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 8)), unchecked((uint)(ctx->GetU64(4))));
                    ctx->SetU64(24, ctx->GetU64(24) | 0xFF74);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 12)), unchecked((uint)(ctx->GetU64(10))));
                    ctx->SetS32(3, 0x13);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 16)), unchecked((uint)(ctx->GetU64(11))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 20)), unchecked((uint)(ctx->GetU64(12))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 24)), unchecked((uint)(ctx->GetU64(13))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 28)), unchecked((uint)(ctx->GetU64(14))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 40)), unchecked((uint)(ctx->GetU64(7))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 44)), unchecked((uint)(ctx->GetU64(8))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 48)), unchecked((uint)(ctx->GetU64(9))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 52)), unchecked((uint)(ctx->GetU64(5))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 56)), unchecked((uint)(ctx->GetU64(6))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 32)), unchecked((uint)(ctx->GetU64(5))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 36)), unchecked((uint)(ctx->GetU64(6))));
                    bool branchCondition8;
                    do
                    {
                        // Same 20 stores over offsets 60 to 136, with register 3 as the counter.
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(2))), unchecked((uint)(ctx->GetU64(24))));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        branchCondition8 = ctx->GetS64(3) >= 0;
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                    }
                    while (branchCondition8);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 0))));
                }
                else
                {
                    // Fourth table, taken for any selector other than 1, 2 or 3. It uses the same
                    // store order and offsets as the selector-1 table, but takes register 3's
                    // upper half from the assignment made before the comparison.
                    ctx->SetS32(2, unchecked((int)0xC1D90000));
                    ctx->SetS32(4, 0x0BEC0000);
                    ctx->SetS32(10, 0x5AFF0000);
                    ctx->SetS32(11, unchecked((int)0xBB2A0000));
                    ctx->SetS32(12, unchecked((int)0xEC600000));
                    ctx->SetS32(13, unchecked((int)0x8B8C0000));
                    ctx->SetS32(14, unchecked((int)0xC45A0000));
                    ctx->SetS32(5, unchecked((int)0xAD8C0000));
                    ctx->SetS32(6, unchecked((int)0xD5C20000));
                    ctx->SetS32(7, 0x01830000);
                    ctx->SetS32(8, 0x4CCB0000);
                    ctx->SetS32(9, unchecked((int)0x988A0000));
                    ctx->SetU64(5, ctx->GetU64(5) | 0x0AEE);
                    ctx->SetU64(6, ctx->GetU64(6) | 0x4376);
                    ctx->SetU64(2, ctx->GetU64(2) | 0xC5ED);
                    ctx->SetU64(3, ctx->GetU64(3) | 0x500A);
                    ctx->SetU64(4, ctx->GetU64(4) | 0x386F);
                    ctx->SetU64(10, ctx->GetU64(10) | 0x4D3A);
                    ctx->SetU64(11, ctx->GetU64(11) | 0x18C3);
                    ctx->SetU64(12, ctx->GetU64(12) | 0xDB36);
                    ctx->SetU64(13, ctx->GetU64(13) | 0xC935);
                    ctx->SetU64(14, ctx->GetU64(14) | 0x417B);
                    ctx->SetU64(7, ctx->GetU64(7) | 0x7CA9);
                    ctx->SetU64(8, ctx->GetU64(8) | 0x12CC);
                    ctx->SetU64(9, ctx->GetU64(9) | 0x2D13);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15))), unchecked((uint)(ctx->GetU64(2))));
                    ctx->SetS32(24, unchecked((int)0x9F930000));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 4)), unchecked((uint)(ctx->GetU64(3))));
                    ctx->SetS32(2, ctx->GetS32(15) + 60);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 8)), unchecked((uint)(ctx->GetU64(4))));
                    ctx->SetU64(24, ctx->GetU64(24) | 0xFF74);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 12)), unchecked((uint)(ctx->GetU64(10))));
                    ctx->SetS32(3, 0x13);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 16)), unchecked((uint)(ctx->GetU64(11))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 20)), unchecked((uint)(ctx->GetU64(12))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 24)), unchecked((uint)(ctx->GetU64(13))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 28)), unchecked((uint)(ctx->GetU64(14))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 40)), unchecked((uint)(ctx->GetU64(7))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 44)), unchecked((uint)(ctx->GetU64(8))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 48)), unchecked((uint)(ctx->GetU64(9))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 52)), unchecked((uint)(ctx->GetU64(5))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 56)), unchecked((uint)(ctx->GetU64(6))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 32)), unchecked((uint)(ctx->GetU64(5))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(15) + 36)), unchecked((uint)(ctx->GetU64(6))));
                    bool branchCondition10;
                    do
                    {
                        // Same 20 stores over offsets 60 to 136, after which sub_00278AE0 runs.
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU64(2))), unchecked((uint)(ctx->GetU64(24))));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        branchCondition10 = ctx->GetS64(3) >= 0;
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                    }
                    while (branchCondition10);
                    ctx->SetU64(31, 0x002788A8);
                    // Register 31 is overwritten for this call and then reloaded from frame offset
                    // 0.
                    sub_00278AE0(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU64(29) + 0))));
                }
            }
        }
        // Every path restores register 31 before this point, so OnReturn gets the caller's return
        // address once the 16-byte frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
