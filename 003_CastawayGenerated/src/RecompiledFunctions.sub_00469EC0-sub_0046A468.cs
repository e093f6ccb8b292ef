/*
 * Routines that work on an emulated register file and a flat byte array of guest RAM. Each one
 * first asks RuntimeDispatcher.CheckEntry whether to run, builds a stack frame through register
 * 29, and saves the return address from register 31 along with the registers it reuses. Each ends
 * by restoring them and passing register 31 to RuntimeDispatcher.OnReturn. sub_00469EC0,
 * sub_0046A040 and sub_0046A1C8 check their arguments, then append 16-bit entries to a shared
 * array at 0x005A9A40, whose count is at 0x004A4958. The count is reset to zero when a marker word
 * at 0x004A495C still holds -1. They return 0 in register 2 on success and a small negative code
 * when they reject input, while sub_0046A3E0 acts on a block at 0x005A8A00 and the three short
 * routines only move the stack or forward a call.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes two indices in registers 4 and 5 and returns a code in register 2: -1 when the first
    /// is 48 or more, -2 when the second is 48 or more, -3 when the second is below the first, else
    /// 0 after appending the first and then the second. Example: (3, 7) passes every check, while
    /// (7, 3) returns -3 with nothing written.
    /// </summary>
    public static void sub_00469EC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before any frame is built, so the stack
        // and registers are left as they came in.
        if (RuntimeDispatcher.CheckEntry(0x00469EC0, ctx, ram)) return;
        // Reserves 0x40 bytes: +0x00 holds register 31, and +0x10, +0x20 and +0x30 hold registers
        // 18, 17 and 16 as 128-bit values.
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        // Register 17 has to be saved here, before the next step overwrites it with the first
        // argument.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        // The arguments are copied into registers 17 and 18 because registers 4 and 5 are reused
        // for call arguments below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // Unsigned compare: a negative argument reads as a huge value, so it is rejected along
        // with anything 48 or above.
        ctx->SetU64(2, ctx->GetU64(17) < 48UL ? 1UL : 0UL);
        bool __line00469edc = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 31 is overwritten before each call below, so the caller's return address stays
        // on the stack until the epilogue.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__line00469edc)
        {
            {
                // bdTaken is always true, so the assignment before the jump always runs and leaves
                // -1 as the result at the epilogue.
                bool bdTaken = true;
                ctx->SetS32(2, -1);
                if (bdTaken) { goto L_00469f60; }
            }
        }
        ctx->SetU64(2, ctx->GetU64(18) < 48UL ? 1UL : 0UL);
        bool __line00469f30 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The order test is computed before the branch on the second bound, but that branch reads
        // the earlier flag, so this result only matters once both bounds pass.
        ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(17) ? 1UL : 0UL);
        if (!__line00469f30)
        {
            {
                bool bdTaken = true;
                ctx->SetS32(2, -2);
                if (bdTaken) { goto L_00469f60; }
            }
        }
        bool __line00469f34 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // -3 is loaded on every path; it reaches the epilogue only when the second index is below
        // the first, because the success path clears register 2.
        ctx->SetS32(2, -3);
        if (!__line00469f34)
        {
            ctx->SetU64(31, 0x00469F10);
            // Register 16 is set before the call and read after it, so the code relies on the
            // callee keeping it, just as this function keeps registers 16 to 18 for its caller.
            ctx->SetS32(16, 0x004A0000);
            sub_0046B210(ctx, ram);
            // A word equal to -1 here leads to the reset below; any other value keeps the current
            // count and goes through three sub_00484B68 calls instead.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000495C));
            ctx->SetS32(2, -1);
            bool __line00469fd0 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 0x00500000);
            if (!__line00469fd0)
            {
                ctx->SetU64(31, 0x00469F28);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006828);
                sub_00484B68(ctx, ram);
                // The second of these calls gets the current word at 0x004A495C in register 5.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000495C));
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00469F38);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006850);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00469F44);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006878);
                sub_00484B68(ctx, ram);
                {
                    bool bdTaken = true;
                    ctx->SetS32(4, 0x004A0000);
                    if (bdTaken) { goto L_00469fe0; }
                }
            }
            ctx->SetS32(3, 0x004A0000);
            // When the word at 0x004A495C is -1, store 0x65 there and zero the count at
            // 0x004A4958, so entries start again at index 0.
            ctx->SetS32(2, 0x00000065);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000495C, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00004958, ctx->GetU32(0));
            ctx->SetS32(4, 0x004A0000);
        L_00469fe0:
            ctx->SetS32(2, ((int)ctx->GetU32(17)) << 16);
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            // When the halfword at 0x004A4698 equals 1, the entry is not stored and the count does
            // not advance; sub_00484B68 is called twice instead.
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x00004698));
            ctx->SetS32(2, 1);
            bool __line00469fe8 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!__line00469fe8)
            {
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00469F84);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069C8);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00469F90);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
                {
                    bool bdTaken = true;
                    // This runs before the jump and prepares the second index for the code at the
                    // label.
                    ctx->SetS32(2, ((int)ctx->GetU32(18)) << 16);
                    if (bdTaken) { goto L_00469ff0; }
                }
            }
            ctx->SetS32(5, 0x004A0000);
            ctx->SetS32(3, 0x005B0000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00004958));
            // 0x005B0000 - 26048 gives the array base 0x005A9A40, and each entry takes two bytes.
            ctx->SetS32(3, ctx->GetS32(3) + -26048);
            // The entry address is base + count*2, and count+1 is written back. Example: a count
            // of 3 puts the value at 0x005A9A46 and leaves the count at 4.
            ctx->SetS32(2, ((int)ctx->GetU32(4)) << 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00004958, ctx->GetU32(4));
            ctx->SetS32(2, ((int)ctx->GetU32(18)) << 16);
        L_00469ff0:
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00004698));
            ctx->SetS32(3, 1);
            bool __line00469ff8 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            if (!__line00469ff8)
            {
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00469FDC);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069C8);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00469FE8);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 0x004A0000);
                ctx->SetS32(3, 0x005B0000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00004958));
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, ((int)ctx->GetU32(4)) << 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00004958, ctx->GetU32(4));
            }
            ctx->SetU64(31, 0x0046A01C);
            // Once both entries are handled, sub_004648D8 and then sub_0046B248 are called, with
            // the return-address register set for each.
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 0x0046A024);
            sub_0046B248(ctx, ram);
            // Register 0 reads as zero, so the success result in register 2 is 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
    L_00469f60:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same checks, error codes, appends and calls as sub_00469EC0; it differs only in storing the
    /// marker 0x66 on the reset path and in the return addresses it puts in register 31.
    /// </summary>
    public static void sub_0046A040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046A040, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // Same unsigned bound of 48 on the first index, so negative values are rejected as well.
        ctx->SetU64(2, ctx->GetU64(17) < 48UL ? 1UL : 0UL);
        bool __line0046a05c = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__line0046a05c)
        {
            {
                bool bdTaken = true;
                ctx->SetS32(2, -1);
                if (bdTaken) { goto L_0046a10c; }
            }
        }
        ctx->SetU64(2, ctx->GetU64(18) < 48UL ? 1UL : 0UL);
        bool __line0046a0dc = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Reached only when both indices are below 48; a nonzero result here means the second
        // index is below the first.
        ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(17) ? 1UL : 0UL);
        if (!__line0046a0dc)
        {
            {
                bool bdTaken = true;
                ctx->SetS32(2, -2);
                if (bdTaken) { goto L_0046a10c; }
            }
        }
        bool __line0046a0e0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, -3);
        if (!__line0046a0e0)
        {
            ctx->SetU64(31, 0x0046A090);
            ctx->SetS32(16, 0x004A0000);
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000495C));
            ctx->SetS32(2, -1);
            bool __line0046a17c = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 0x00500000);
            if (!__line0046a17c)
            {
                ctx->SetU64(31, 0x0046A0A8);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006828);
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000495C));
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A0B8);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006850);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A0C4);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006878);
                sub_00484B68(ctx, ram);
                {
                    bool bdTaken = true;
                    ctx->SetS32(4, 0x004A0000);
                    if (bdTaken) { goto L_0046a18c; }
                }
            }
            ctx->SetS32(3, 0x004A0000);
            // Stores 0x66 where sub_00469EC0 stores 0x65; the count is zeroed the same way.
            ctx->SetS32(2, 0x00000066);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000495C, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00004958, ctx->GetU32(0));
            ctx->SetS32(4, 0x004A0000);
        L_0046a18c:
            ctx->SetS32(2, ((int)ctx->GetU32(17)) << 16);
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x00004698));
            ctx->SetS32(2, 1);
            bool __line0046a194 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // Register 16 keeps 0x004A0000 so the second flag read at 0x004A4698 can use it after
            // the calls.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!__line0046a194)
            {
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A104);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069C8);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A110);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
                {
                    bool bdTaken = true;
                    ctx->SetS32(2, ((int)ctx->GetU32(18)) << 16);
                    if (bdTaken) { goto L_0046a19c; }
                }
            }
            ctx->SetS32(5, 0x004A0000);
            ctx->SetS32(3, 0x005B0000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00004958));
            ctx->SetS32(3, ctx->GetS32(3) + -26048);
            ctx->SetS32(2, ((int)ctx->GetU32(4)) << 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00004958, ctx->GetU32(4));
            ctx->SetS32(2, ((int)ctx->GetU32(18)) << 16);
        L_0046a19c:
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00004698));
            ctx->SetS32(3, 1);
            bool __line0046a1a4 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            if (!__line0046a1a4)
            {
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A15C);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069C8);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A168);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 0x004A0000);
                ctx->SetS32(3, 0x005B0000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00004958));
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, ((int)ctx->GetU32(4)) << 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00004958, ctx->GetU32(4));
            }
            ctx->SetU64(31, 0x0046A19C);
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 0x0046A1A4);
            sub_0046B248(ctx, ram);
            // Success returns 0, as in sub_00469EC0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
    L_0046a10c:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Moves register 29 up by 0x40 and runs sub_0046A1C8 directly, with no frame or OnReturn of
    /// its own; the return comes from sub_0046A1C8, whose frame therefore sits 0x40 bytes above the
    /// incoming stack.
    /// </summary>
    public static void sub_0046A1C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046A1C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        sub_0046A1C8(ctx, ram);
    }
    /// <summary>
    /// Takes one index in register 4. Returns -1 when it is not below the word at 0x004A466C, and
    /// -2 when the word at 0x005AB604 is not 1. Otherwise it appends the constant 5 and then the
    /// index to the 16-bit array and returns 0.
    /// </summary>
    public static void sub_0046A1C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046A1C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        ctx->SetS32(3, 0x004A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000466C));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        // Signed compare, so a negative index counts as below the limit. Example: with a limit of
        // 10, index 10 returns -1 and index 9 continues.
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
        bool __line0046a1e4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__line0046a1e4)
        {
            ctx->SetS32(4, 0x00500000);
            ctx->SetU64(31, 0x0046A1F8);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00007F20);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 0x00500000);
            // The second sub_00484B68 call gets the rejected index in register 5.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0046A208);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00006F88);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 0x00500000);
            ctx->SetU64(31, 0x0046A214);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00006AC0);
            sub_00484B68(ctx, ram);
            {
                bool bdTaken = true;
                ctx->SetS32(2, -1);
                // bdTaken is always true, so -1 is set before the jump and becomes the result.
                if (bdTaken) { goto L_0046a568; }
            }
        }
        ctx->SetS32(2, 0x005B0000);
        ctx->SetS32(4, 0x00000001);
        // 0x005B0000 - 18960 = 0x005AB5F0, so the word tested is at 0x005AB604.
        ctx->SetS32(2, ctx->GetS32(2) + -18960);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000014));
        // Only a value of exactly 1 lets the function go on; anything else leaves -2 for the
        // epilogue.
        bool __line0046a4d8 = !(ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetS32(2, -2);
        if (!__line0046a4d8)
        {
            ctx->SetU64(31, 0x0046A23C);
            ctx->SetS32(16, 0x004A0000);
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000495C));
            ctx->SetS32(2, -1);
            bool __line0046a4f8 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 0x00500000);
            if (!__line0046a4f8)
            {
                ctx->SetU64(31, 0x0046A254);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006828);
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000495C));
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A264);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006850);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A270);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006878);
                sub_00484B68(ctx, ram);
                {
                    bool bdTaken = true;
                    ctx->SetS32(2, 0x004A0000);
                    if (bdTaken) { goto L_0046a3f0; }
                }
            }
            ctx->SetS32(3, 0x004A0000);
            // On the reset path this entry point stores 0x51 as its marker.
            ctx->SetS32(2, 0x00000051);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000495C, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00004958, ctx->GetU32(0));
            ctx->SetS32(2, 0x004A0000);
        L_0046a3f0:
            ctx->SetS32(3, 0x00000001);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00004698));
            bool __line0046a3f8 = !(ctx->GetU64(4) == ctx->GetU64(3));
            // Register 16 keeps 0x004A0000 across the calls for the second flag read.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (!__line0046a3f8)
            {
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A2A8);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069C8);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A2B4);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
                {
                    bool bdTaken = true;
                    ctx->SetS32(2, ((int)ctx->GetU32(17)) << 16);
                    if (bdTaken) { goto L_0046a400; }
                }
            }
            ctx->SetS32(5, 0x004A0000);
            ctx->SetS32(2, 0x005B0000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00004958));
            ctx->SetS32(2, ctx->GetS32(2) + -26048);
            ctx->SetS32(3, ((int)ctx->GetU32(4)) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            // The first entry appended is the constant 5, ahead of the index, using the same base
            // + count*2 addressing.
            ctx->SetS32(2, 0x00000005);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00004958, ctx->GetU32(4));
            ctx->SetS32(2, ((int)ctx->GetU32(17)) << 16);
        L_0046a400:
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00004698));
            ctx->SetS32(3, 0x00000001);
            bool __line0046a408 = !(ctx->GetU64(4) == ctx->GetU64(3));
            // Sign-extends the low 16 bits of the index, as in the two-index routines.
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            if (!__line0046a408)
            {
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A304);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069C8);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x0046A310);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 0x004A0000);
                ctx->SetS32(3, 0x005B0000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00004958));
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, ((int)ctx->GetU32(4)) << 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00004958, ctx->GetU32(4));
            }
            ctx->SetU64(31, 0x0046A344);
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 0x0046A34C);
            sub_0046B248(ctx, ram);
            // Success returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
    L_0046a568:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Does nothing but restore and return unless register 5 is exactly 0xFFFF. The compare is a
    /// full 64-bit one, so a sign-extended -1 does not match. If register 4 is then nonzero, it
    /// calls sub_003DC9F0 on 0x005A8A00. If register 4 is zero, it writes a word at 0x005A8A00 and
    /// calls sub_003DC908 on 0x005A8A18 and then on 0x005A8A00, each time with 2.
    /// </summary>
    public static void sub_0046A3E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046A3E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        bool __line0046a410 = !(ctx->GetU64(5) == ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__line0046a410)
        {
            bool __line0046a43c = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(4, 0x005B0000);
            if (!__line0046a43c)
            {
                ctx->SetU64(31, 0x0046A404);
                // 0x005B0000 - 30208 = 0x005A8A00.
                ctx->SetS32(4, ctx->GetS32(4) + -30208);
                sub_003DC9F0(ctx, ram);
                {
                    bool bdTaken = true;
                    // Register 16 is restored before the jump, and the jump lands past the normal
                    // restore, so it is not restored twice.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
                    if (bdTaken) { goto L_0046a450; }
                }
            }
            ctx->SetS32(2, 0x005B0000);
            ctx->SetS32(3, 0x00500000);
            ctx->SetS32(16, ctx->GetS32(2) + -30208);
            ctx->SetS32(3, ctx->GetS32(3) + -6976);
            // Register 16 holds the block address across the first call so it can be the second
            // call's argument; register 4 points 24 bytes into the block.
            ctx->SetS32(4, ctx->GetS32(16) + 24);
            ctx->SetS32(5, 0x00000002);
            ctx->SetU64(31, 0x0046A42C);
            // The 32-bit offset wraps: 0x005B0000 + 0xFFFF8A00 = 0x005A8A00, the start of the
            // block. The value stored there is 0x00500000 - 6976 = 0x004FE4C0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFF8A00, ctx->GetU32(3));
            sub_003DC908(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0046A438);
            ctx->SetS32(5, 0x00000002);
            sub_003DC908(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
    L_0046a450:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Forwards to sub_00466488 with registers 4 and up unchanged, saving and restoring only
    /// register 31 in a 0x10-byte frame; whatever the callee leaves in register 2 reaches the
    /// caller.
    /// </summary>
    public static void sub_0046A448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046A448, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0046A458);
        sub_00466488(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same shape as sub_0046A1C0: it moves register 29 up by 0x20 and runs sub_0046A470 directly,
    /// with no OnReturn of its own.
    /// </summary>
    public static void sub_0046A468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046A468, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        sub_0046A470(ctx, ram);
    }
}
