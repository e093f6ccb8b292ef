/*
 * Runs three routines against a CPU register context and a raw RAM buffer, each returning early
 * when CheckEntry reports true. Register 29 serves as the stack pointer, and register 31 holds the
 * return address that each routine hands to OnReturn at its end. The first routine looks up a code
 * through an eight-slot address table and calls through a function pointer stored in an object.
 * The second fills a twelve-word table once, guarded by the flag word at 0x491F1C. The third
 * builds five scaled floats and returns the 1-based index of the nearest of twelve five-byte rows.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00131458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x131458U, ctx, ram)) return;
        // 0xFFFFFFD0 is -48, so this reserves a 48-byte frame. The saves at +32, +16 and +0 must
        // match the restores at the end, which add 48 back.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // Adding register 0 (the zero register) makes this a copy. Register 4 goes into 16 here
        // and register 5 into 17 below, so both survive the calls that follow.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
        // When the word at register 16 + 8 is zero, everything is skipped and the routine returns
        // with register 2 equal to 0.
        bool branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branchTaken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 8UL) ? 1 : 0));
            bool branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x4B0000));
            if (!branchTaken1)
            {
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                // 0x4B0000 + 0xFFFFA340 wraps to 0x4AA340, the base of the table. For example,
                // code 3 becomes 3 << 2 = 12, which reads the slot at 0x4AA34C.
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFA340));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint t2 = ctx->GetU32(4);
                // Five known slot values map to local blocks. Any other value goes to
                // JumpIndirect, and the routine returns at once without running its own epilogue.
                switch (t2)
                {
                    case 0x1314A0U: goto LBlock1;
                    case 0x1314ACU: goto LBlock2;
                    case 0x1314B8U: goto LBlock3;
                    case 0x1314C4U: goto LBlock4;
                    case 0x1314ECU: goto LBlock6;
                    default: break;
                }
                RuntimeDispatcher.JumpIndirect(t2, ctx, ram);
                return;
// The first four blocks differ only in the value put in register 5 (1, 2, 0 and 3) before they
// join at LBlock5.
LBlock1:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                int unconditional1 = 1;
                ctx->SetS32(5, 1);
                if (unconditional1 != 0)
                {
                    goto LBlock5;
                }
LBlock2:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                int unconditional2 = 1;
                ctx->SetS32(5, 2);
                if (unconditional2 != 0)
                {
                    goto LBlock5;
                }
LBlock3:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                int unconditional3 = 1;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (unconditional3 != 0)
                {
                    goto LBlock5;
                }
LBlock4:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetS32(5, 3);
LBlock5:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196U));
                uint t52 = ctx->GetU32(2);
                // The return address is set to 1250528 (0x1314E0) before the indirect call.
                ctx->SetU64(31, 1250528UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t52, ctx, ram);
                // After the call, the raw bits of the word at register 17 + 12 are copied to the
                // address the callee returned in register 2.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                int unconditional4 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                if (unconditional4 != 0)
                {
                    goto LBlock7;
                }
// This chains two calls. The result of sub_001339D8 becomes the first argument of sub_001469A0,
// whose result then goes into register 5. Then the float from register 17 + 12 goes into FPU
// register 12, and the same offset-and-pointer pattern is used at +208 and +212. Execution then
// falls through to the epilogue.
LBlock6:
                ctx->SetU64(31, 1250548UL);
                sub_001339D8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                ctx->SetU64(31, 1250560UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001469A0(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212U));
                uint t110 = ctx->GetU32(3);
                ctx->SetU64(31, 1250592UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t110, ctx, ram);
            }
        }
LBlock7:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00131858(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x131858U, ctx, ram)) return;
        // 0xFFFFFFB0 is -80, so this reserves an 80-byte frame that saves registers 16–19 and 31.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFB0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        ctx->SetS32(19, unchecked((int)0x490000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 7964U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        // A nonzero flag at 0x490000 + 7964 = 0x491F1C skips all the setup.
        bool branchTaken = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branchTaken)
        {
            ctx->SetS32(16, unchecked((int)0x510000));
            ctx->SetS32(5, unchecked((int)0x4B0000));
            // Register 16 becomes 0x514D30, the first argument of every call here. The second
            // argument starts at 0x4B0000 + 0xFFFFA3B8 = 0x4AA3B8.
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA3B8));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1251480UL);
            ctx->SetS32(17, unchecked((int)0x510000));
            sub_0034A8F8(ctx, ram);
            // Register 18 becomes 0x50AB40, the base of the result table. This depends on register
            // 17 keeping 0x510000 across the call.
            ctx->SetS32(18, ctx->GetS32(17) + unchecked((int)0xFFFFAB40));
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA3C8));
            ctx->SetU64(31, 1251504UL);
            // 0x510000 + 4294945600 wraps mod 2^32 to 0x50AB40, which is slot 0. Each store writes
            // the result of the previous call, placed after the next call's arguments are set up
            // but before that call, so the twelve calls fill slots +0 to +44.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294945600U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA3D8));
            ctx->SetU64(31, 1251524UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA3E8));
            ctx->SetU64(31, 1251544UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA3F8));
            ctx->SetU64(31, 1251564UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA408));
            ctx->SetU64(31, 1251584UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA418));
            ctx->SetU64(31, 1251604UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA428));
            ctx->SetU64(31, 1251624UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA438));
            ctx->SetU64(31, 1251644UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The second argument steps by 16 except for two steps of 24 (0x4AA438 to 0x4AA450 to
            // 0x4AA468).
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA450));
            ctx->SetU64(31, 1251664UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA468));
            ctx->SetU64(31, 1251684UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36U, ctx->GetU32(2));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40U, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1251704UL);
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFFA478));
            sub_0034A8F8(ctx, ram);
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44U, ctx->GetU32(2));
            // The flag is set only after all twelve slots are written.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 7964U, ctx->GetU32(3));
        }
        // Reloading the flag makes the return value 1 right after setup, or whatever nonzero value
        // the flag already held.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 7964U));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Makes no calls, so register 31 is never saved. Register 4 must point to an array of signed
    /// halfwords that the index words select from.
    /// </summary>
    public static void sub_001319A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1319A8U, ctx, ram)) return;
        // The 32-byte frame holds the five scratch floats at sp+0 through sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
        ctx->SetS32(2, unchecked((int)0x490000));
        ctx->SetS32(1, unchecked((int)0x3C230000));
        // The upper half is ORed with the low 16 bits, and the raw pattern is moved into FPU
        // register 1 to scale each value.
        ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The five index words are read from 0x491F08 to 0x491F18.
        ctx->SetS32(7, ctx->GetS32(2) + 7944);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        bool branchTaken;
        // The counter starts at 4 and drops before the test, which passes for 3, 2, 1 and 0 and
        // fails at -1, giving five passes. Each pass forms index × 2 + register 4, reads a signed
        // halfword, converts it to float, scales it and stores it.
        do
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            ctx->SetS32(7, ctx->GetS32(7) + 4);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
            branchTaken = ctx->GetS64(6) >= 0L;
            ctx->SetS32(5, ctx->GetS32(5) + 4);
        }
        while (branchTaken);
        // FPU register 3 gets a starting threshold. Register 8 = -1 means no row has beaten it
        // yet.
        ctx->SetS32(2, unchecked((int)0x4B0000));
        ctx->SetS32(1, unchecked((int)0x45F10000));
        ctx->SetU64(1, ctx->GetU64(1) | 49152UL);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // 0x4B0000 + 0xFFFFF7C0 = 0x4AF7C0 is the base of twelve rows of five signed bytes.
        ctx->SetS32(10, ctx->GetS32(2) + unchecked((int)0xFFFFF7C0));
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, -1);
        ctx->SetS32(6, 1);
        ctx->SetS32(3, ctx->GetS32(6) + -1);
        bool branchTaken1;
        do
        {
            // The distance accumulator is cleared for each row.
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // Rows start at x × 4 + x = 5x. For example, register 6 = 3 gives x = 2 and a row at
            // 0x4AF7CA.
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(7, ctx->GetS32(6) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(10));
            ctx->SetS32(5, 4);
            bool branchTaken3;
            // This adds up (scratch float − row byte)² over the five entries.
            do
            {
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                branchTaken3 = ctx->GetS64(5) >= 0L;
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            }
            while (branchTaken3);
            // The test is strictly less-than, so a tie keeps the earlier row. A smaller sum
            // becomes the new threshold and records the 1-based row number.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetFpuBits(3, ctx->GetFpuBits(2));
                ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            }
            // The loop stops once register 6 reaches 13, after rows 1 to 12.
            ctx->SetU64(2, (ulong)((ctx->GetS64(6) < 13L) ? 1 : 0));
            branchTaken1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(6) + -1);
        }
        while (branchTaken1);
        ctx->SetS32(2, ctx->GetS32(8) + -1);
        ctx->SetS32(3, 1);
        // Subtracting 1 and testing unsigned < 12 keeps register 8 values 1–12. A value of -1
        // becomes -2, which is huge when unsigned, so it is replaced by 1.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 12UL) ? 1 : 0));
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(8, ctx->GetU64(3));
        }
        // The shift pair sign-extends the low 16 bits into register 2, the returned row number.
        ctx->SetS32(2, (int)ctx->GetU32(8) << 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
