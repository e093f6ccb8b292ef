/*
 * Three routines run against a shared CPU context and RAM image and follow one pattern. After the
 * entry check and register saves, each calls sub_0046B210 and reads the word at 0x4A0000+18780. If
 * it is -1, the word is set to a routine-specific value and the counter at 0x4A0000+18776 is
 * cleared; otherwise three fixed addresses go to sub_00484B68. For each argument, a halfword flag
 * at 0x4A0000+18072 chooses between two sub_00484B68 calls and appending the argument, high half
 * first, to a halfword array at 5937728. Each routine then calls sub_004648D8 and sub_0046B248,
 * restores registers and returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes one argument in register 4; the value it stores when the word at base+18780 reads -1
    /// is 32. Registers 16, 17 and 31 are preserved in a 48-byte frame: return address at sp+0,
    /// register 17 at sp+16, register 16 at sp+32.
    /// </summary>
    public static unsafe void sub_004677F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup and
        // the OnReturn call at the end.
        if (RuntimeDispatcher.CheckEntry(0x004677F8u, ctx, ram)) return;

        // Register 29 is the stack pointer; the frame is reserved before the saves below and
        // released by exactly the same 48 bytes at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Adding register 0, which reads as zero, copies the argument into register 17 so it
        // survives the calls below, which may overwrite register 4.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The return address is saved before any call because each call sequence loads register 31
        // with its own return point.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to the guest address just after the call, the point the callee
        // returns to.
        ctx->SetU64(31, 0x00467814ul);
        // 4849664 is 0x4A0000; register 16 keeps this base across calls for the words at offsets
        // 18780, 18776 and the halfword at 18072.
        ctx->SetS32(16, 4849664);
        sub_0046B210(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
        ctx->SetS32(2, -1);
        // Both values pass through SetS32, so the 64-bit compare matches exactly when the word
        // read equals -1 (all bits set).
        bool isUnset = ctx->GetU64(3) == ctx->GetU64(2);
        // Register 4 holds 0x500000 before the branch; the non -1 path adds an offset to it to
        // form each sub_00484B68 argument.
        ctx->SetS32(4, 5242880);
        if (!isUnset)
        {
            ctx->SetU64(31, 0x0046782Cul);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            // The three calls receive 0x500000 plus 26664, 26704 and 26744 in register 4; before
            // the second, register 5 is reloaded with the current word at base+18780.
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046783Cul);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467848ul);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
            // Register 2 is set to the base on both paths so the flag read below uses the same
            // address register either way.
            ctx->SetS32(2, 4849664);
        }
        else
        {
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, 32);
            // In the -1 case the word becomes 32, and the halfword counter at base+18776 is reset
            // by storing register 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
            ctx->SetS32(2, 4849664);
        }

        ctx->SetS32(4, 1);
        // The halfword at base+18072 is sign-extended before the compare, so only a stored value
        // of exactly 1 takes the first branch.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18072u));
        bool notEqual = !(ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetS32(7, 4849664);
        // A flag of 1 calls sub_00484B68 with 0x500000+27152 and then 0x500000+27104 instead of
        // recording the argument.
        if (!notEqual)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467880ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046788Cul);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
        }
        else
        {
            // The array base is 5963776-26048 = 5937728; entries are two bytes, so the counter is
            // doubled to form a byte offset.
            ctx->SetS32(5, 5963776);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u));
            ctx->SetS32(5, ctx->GetS32(5) + -26048);
            // Example: with counter 4 and argument 0x12345678, 0x1234 goes to 5937728+8, 0x5678 to
            // 5937728+10, and the counter becomes 6.
            ctx->SetS32(6, (int)(ctx->GetU32(17) >> 16));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(17));
            // The counter is written back only after both halves are stored, advanced by two.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, ctx->GetU32(2));
        }

        ctx->SetU64(31, 0x004678D0ul);
        // sub_004648D8 and sub_0046B248 run on every path, after the argument has either been
        // recorded or handed to sub_00484B68.
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 0x004678D8ul);
        sub_0046B248(ctx, ram);
        // Registers are restored from the offsets they were saved to, then the stack pointer is
        // raised by 48.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Control leaves through the dispatcher with the restored return address rather than a
        // plain return to the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_004677F8, differing only in the value stored at base+18780 when it
    /// reads -1 (40 here) and in the return-point constants for each call.
    /// </summary>
    public static unsafe void sub_004678F0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body and the final OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x004678F0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // The argument is copied into register 17 before sub_0046B210 can overwrite register 4.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0046790Cul);
        ctx->SetS32(16, 4849664);
        sub_0046B210(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
        ctx->SetS32(2, -1);
        // The 64-bit compare matches only when the loaded word is -1.
        bool isUnset = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(4, 5242880);
        if (!isUnset)
        {
            ctx->SetU64(31, 0x00467924ul);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467934ul);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467940ul);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, 4849664);
        }
        else
        {
            ctx->SetS32(3, 4849664);
            // 40 is the value this routine writes when the word reads -1; the counter is cleared
            // beside it.
            ctx->SetS32(2, 40);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
            ctx->SetS32(2, 4849664);
        }

        ctx->SetS32(4, 1);
        // Only a sign-extended flag of exactly 1 sends the argument to sub_00484B68 instead of the
        // array.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18072u));
        bool notEqual = !(ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetS32(7, 4849664);
        if (!notEqual)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467978ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467984ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, 5963776);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u));
            ctx->SetS32(5, ctx->GetS32(5) + -26048);
            // The high half is stored first, then the low half, and the counter at base+18776
            // advances by two.
            ctx->SetS32(6, (int)(ctx->GetU32(17) >> 16));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, ctx->GetU32(2));
        }

        ctx->SetU64(31, 0x004679C8ul);
        // Both closing calls run whichever branch was taken.
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 0x004679D0ul);
        sub_0046B248(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Registers and stack pointer are already restored when control passes to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes three arguments in registers 4, 5 and 6, kept in registers 17, 18 and 19, and handles
    /// each in turn under the same flag test. The 80-byte frame holds the return address at sp+0
    /// and registers 19, 18, 17, 16 at sp+16, 32, 48 and 64.
    /// </summary>
    public static unsafe void sub_004679E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004679E8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // Each argument is copied into a saved register before the first call can overwrite
        // registers 4 to 6.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00467A14ul);
        ctx->SetS32(16, 4849664);
        sub_0046B210(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
        ctx->SetS32(2, -1);
        bool isUnset = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(4, 5242880);
        if (!isUnset)
        {
            ctx->SetU64(31, 0x00467A2Cul);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467A3Cul);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467A48ul);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, 4849664);
        }
        else
        {
            ctx->SetS32(3, 4849664);
            // 41 is stored when the word reads -1.
            ctx->SetS32(2, 41);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
            ctx->SetS32(2, 4849664);
        }

        ctx->SetS32(4, 1);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18072u));
        bool firstNotEqual = !(ctx->GetU64(3) == ctx->GetU64(4));
        // Register 16 takes the base from register 2, since register 2 is reused as the compare
        // constant and counter while register 16 is preserved across calls.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (!firstNotEqual)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467A80ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467A8Cul);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            // The flag is reloaded after each branch because the calls may clobber register 3 and
            // the other path uses register 3 as an address.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
        }
        else
        {
            // Register 7 gets the base here only on this path; the later blocks set it before
            // their own branches.
            ctx->SetS32(7, 4849664);
            ctx->SetS32(5, 5963776);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u));
            ctx->SetS32(5, ctx->GetS32(5) + -26048);
            ctx->SetS32(6, (int)(ctx->GetU32(17) >> 16));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, ctx->GetU32(2));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
        }

        ctx->SetS32(2, 1);
        // Because the flag is read from memory again, the second argument follows whatever value
        // it holds now.
        bool secondNotEqual = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(7, 4849664);
        if (!secondNotEqual)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467AE8ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467AF4ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
        }
        else
        {
            ctx->SetS32(5, 5963776);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u));
            ctx->SetS32(5, ctx->GetS32(5) + -26048);
            // Register 18 supplies the second argument's halves, placed right after the first
            // argument's when both are recorded: with counter 0, entries 0-1 then 2-3.
            ctx->SetS32(6, (int)(ctx->GetU32(18) >> 16));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, ctx->GetU32(2));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
        }

        ctx->SetS32(2, 1);
        // The third argument gets the same test against the freshly reloaded flag.
        bool thirdNotEqual = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(7, 4849664);
        if (!thirdNotEqual)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467B4Cul);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x00467B58ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, 5963776);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u));
            ctx->SetS32(5, ctx->GetS32(5) + -26048);
            // Register 19 supplies the third argument; no reload follows because no later test
            // reads the flag.
            ctx->SetS32(6, (int)(ctx->GetU32(19) >> 16));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, ctx->GetU32(2));
        }

        ctx->SetU64(31, 0x00467B9Cul);
        // The closing calls run once, after all three arguments are handled.
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 0x00467BA4ul);
        sub_0046B248(ctx, ram);
        // Restores mirror the saves at sp+64, 48, 32 and 16, then the return address at sp+0,
        // before the 80-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The dispatcher receives the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
