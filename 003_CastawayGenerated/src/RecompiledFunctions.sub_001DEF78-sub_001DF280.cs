/*
 * Five routines that share a register file in CpuContext and a flat RAM byte array. Arguments
 * arrive in registers 4 and up and results come back in register 2. Register 29 is the stack
 * pointer, register 31 is the return address, and register 0 reads as zero, so adding register 0
 * is a plain move. Each entry returns at once if RuntimeDispatcher.CheckEntry reports true, and
 * each exit hands register 31 to RuntimeDispatcher.OnReturn. sub_001DEF78 moves a counted run of
 * bytes between a buffer and an object whose words at +0x0, +0x8, +0xc and +0x18 steer it, and
 * sub_001DF0F0 resets words at those same offsets. sub_001DF118 and sub_001DF280 chain calls
 * through function pointers found in tables reached through their argument objects, and take their
 * result from those calls or from sub_001DF9F8.
 */
#nullable disable
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Moves a count of bytes (register 6) between the buffer at register 5 and the object at
    /// register 4. The word at object+0x18 and the mode word at object+0xc pick the path. Every
    /// loop runs exactly count times, and not at all when count is zero or negative.
    /// </summary>
    public static void sub_001DEF78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DEF78, ctx, ram)) return;
        // Reserves a 0x60-byte frame (0xffffffa0 is -0x60). Slots sp+0x20..0x50 hold registers
        // 16-19 and sp+0x10 holds the return address, while sp and sp+4 stay free as scratch for
        // the byte exchanged with sub_001B6CE8.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)0xffffffa0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0050), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0040), ctx->GetVec(17));
        // Register 16 keeps the count, 17 the object and 18 the buffer cursor. These saved
        // registers survive the calls inside the loops, which the argument registers would not.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0030), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0020), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0010), (ulong)ctx->GetU64(31));
        // A nonzero word at object+0x18 routes every byte through sub_001B6CE8; zero means bytes
        // are copied directly against object memory or only the position is advanced.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0018)));
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!b0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x000c)));
            // Mode minus one, compared unsigned against 2, yields 1 only for modes 1 and 2. Mode 0
            // becomes -1, which as an unsigned 64-bit value fails. Example: mode 2 gives 1 < 2,
            // true; mode 3 gives 2 < 2, false.
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + unchecked((int)(int)(short)0xffff)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 0x0000000000000002ul ? 1 : 0));
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!b1)
            {
                // Register 2 holds the count before the decrement, and each pass tests the value
                // before the next decrement. Count 3 tests 3, then 2 and 1 inside the loop, and
                // stops when it reaches 0: three passes.
                bool b2 = (long)ctx->GetS64(2) <= 0;
                ctx->SetS32(16, (int)((int)ctx->GetS32(16) + unchecked((int)(int)(short)0xffff)));
                if (!b2)
                {
                    // Adding 0x0480 to 0x00510000 gives 0x00510480, passed in register 6 on every
                    // call.
                    ctx->SetS32(19, (int)unchecked((int)0x00510000));
                    bool b3;
                    do
                    {
                        // Sign-extends the next buffer byte and stores it as a word at sp. That
                        // address goes to sub_001B6CE8 in register 5, with the object in register
                        // 4.
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(18)));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, (int)((int)ctx->GetS32(19) + unchecked((int)(int)(short)0x0480)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetU32(2));
                        // Register 31 is set before each call because the callee returns through
                        // it. The value is the address that follows the call site.
                        ctx->SetU64(31, (ulong)0x001DEFE4);
                        ctx->SetS32(18, (int)((int)ctx->GetS32(18) + unchecked((int)(short)1)));
                        sub_001B6CE8(ctx, ram);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        b3 = (long)ctx->GetS64(2) > 0;
                        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + unchecked((int)(int)(short)0xffff)));
                    } while (b3);
                }
            }
            else
            {
                // Modes other than 1 and 2 run the other direction: sub_001B6CE8 gets sp+4, and
                // the byte found there afterwards is written to the buffer. The count check
                // matches the loop above.
                bool b4 = (long)ctx->GetS64(2) <= 0;
                ctx->SetS32(16, (int)((int)ctx->GetS32(16) + unchecked((int)(int)(short)0xffff)));
                if (!b4)
                {
                    ctx->SetS32(19, (int)unchecked((int)0x00510000));
                    bool b5;
                    do
                    {
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(5, (int)((int)ctx->GetS32(29) + unchecked((int)(short)0x0004)));
                        ctx->SetU64(31, (ulong)0x001DF018);
                        ctx->SetS32(6, (int)((int)ctx->GetS32(19) + unchecked((int)(int)(short)0x0480)));
                        sub_001B6CE8(ctx, ram);
                        // Zero-extended load, but only the low byte is stored, so the extension
                        // has no effect on the buffer.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 0x0004)));
                        ctx->SetU64(3, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + unchecked((int)(int)(short)0xffff)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18)), (byte)(uint)ctx->GetU32(2));
                        b5 = (long)ctx->GetS64(3) > 0;
                        ctx->SetS32(18, (int)((int)ctx->GetS32(18) + unchecked((int)(short)1)));
                    } while (b5);
                }
            }
        }
        else
        {
            // Without the +0x18 word, mode 2 only advances the position word at +0x8 by the count
            // and copies nothing.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x000c)));
            ctx->SetS32(2, (int)2);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0008)));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(16)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0008), (uint)ctx->GetU32(2));
            }
            else
            {
                // The mode test is taken before register 3 is reused for the base word at +0x0.
                // Mode 0 copies from base plus position (+0x8) into the buffer. Any other mode
                // copies from the buffer into that same place. Register 4 is the destination and
                // register 5 the source either way.
                bool b6 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                if (b6)
                {
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0008)));
                    ctx->SetS32(5, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                }
                else
                {
                    ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0008)));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                bool b7 = (long)ctx->GetS64(2) <= 0;
                ctx->SetS32(16, (int)((int)ctx->GetS32(16) + unchecked((int)(int)(short)0xffff)));
                if (!b7)
                {
                    bool b8;
                    do
                    {
                        // Copies one byte per pass and rewrites the position word at +0x8 each
                        // time, so n passes add n. Example: position 10 and count 4 leave 14.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5)));
                        ctx->SetU64(3, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + unchecked((int)(short)1)));
                        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + unchecked((int)(int)(short)0xffff)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4)), (byte)(uint)ctx->GetU32(2));
                        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + unchecked((int)(short)1)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0008)));
                        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 1));
                        b8 = (long)ctx->GetS64(3) > 0;
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0008), (uint)ctx->GetU32(2));
                    } while (b8);
                }
            }
        }
        // Restores registers 16-19 and the return address from the offsets where they were stored,
        // then releases the 0x60 frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0050)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0040)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0030)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0020)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0010)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)(int)(short)0x0060)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps only the return address in a 0x10-byte frame and calls sub_001B7348 with the argument
    /// registers untouched. Whatever that call leaves in register 2 is this routine's result.
    /// </summary>
    public static void sub_001DF0D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF0D0, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)(int)(short)0xfff0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, (ulong)0x001DF0E0);
        sub_001B7348(ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)(int)(short)0x0010)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame, acting on the object in register 4. A nonzero word at +0x18
    /// zeroes the word at +0x28, and a zero word at +0xc copies the word at +0x2c into +0x8. The
    /// two tests are independent, so either, both or neither may apply.
    /// </summary>
    public static void sub_001DF0F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF0F0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x0018)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x0028), (uint)ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x000c)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x002c)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x0008), (uint)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns -1 when sub_001B7F08 gives zero for the first three arguments. Otherwise it runs two
    /// calls through function pointers and returns the value of the last sub_001DF9F8 check it
    /// makes.
    /// </summary>
    public static void sub_001DF118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF118, ctx, ram)) return;
        // Reserves 0xC0 bytes (0xffffff40 is -0xC0). Registers 16-21 go at sp+0x60..0xb0 and the
        // return address at sp+0x50, leaving sp onward for sub_00262B80 and for the later register
        // 8 argument.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)0xffffff40)));
        // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword of register
        // 8 into register 21. Example: 0x0001FFFF becomes 0xFFFF0000 and then -1.
        ctx->SetS32(8, (int)((uint)ctx->GetU32(8) << 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00b0), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00a0), ctx->GetVec(17));
        // Saved registers carry the arguments across the calls: 16 holds register 6, 17 holds
        // register 4, 20 holds register 5, and 18 holds register 7.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0070), ctx->GetVec(20));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0090), ctx->GetVec(18));
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0060), ctx->GetVec(21));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0080), ctx->GetVec(19));
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) | 0x0000000000000008ul));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0050), (ulong)ctx->GetU64(31));
        ctx->SetS32(21, (int)((int)ctx->GetS32(8) >> 16));
        ctx->SetU64(18, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)0x001DF160);
        ctx->SetS32(6, (int)unchecked((int)0x00000040));
        sub_00262B80(ctx, ram);
        // sub_001B7F08 gets the first three arguments again, reloaded from registers 17, 20 and
        // 16, since sub_00262B80 may have changed registers 4-6.
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)0x001DF170);
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_001B7F08(ctx, ram);
        // The sub_001B7F08 result stays in register 19 and goes in register 5 to every later
        // indirect call.
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            // Each indirect call follows one pattern: a table yields a signed halfword that is
            // added to an object pointer to form register 4, and the word after it is the target.
            // Here the table is the first word of the register 20 object (entry +0x18/+0x1c). The
            // next call uses the table at word +0xc of the register 18 object (entry +0xf8/+0xfc).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20))));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x000c)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x0018)));
            ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 0x00f8)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x001c)));
            // Register 16 is moved to the +0xf8 entry so its target at +0xfc can still be read
            // after the first call.
            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + unchecked((int)(int)(short)0x00f8)));
            ctx->SetS32(17, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(17)));
            uint t0 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x001DF1A4);
            ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(4)));
            // The first call's register 2 result becomes register 6 for the second call.
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0004)));
            ctx->SetU64(7, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(8, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // Second call arguments: register 4 is the adjusted register 18 object, 5 the
            // sub_001B7F08 result, 6 the previous result, 7 the sign-extended halfword, 8 the
            // stack area at sp, and 9 the constant 1.
            ctx->SetS32(9, (int)0x00000001);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            uint t1 = (uint)ctx->GetU32(3);
            ctx->SetU64(31, (ulong)0x001DF1C4);
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            ctx->SetU64(31, (ulong)0x001DF1CC);
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_001DF9F8(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // A zero from sub_001DF9F8 runs the entry at +0x108/+0x10c and then a second
            // sub_001DF9F8 check.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x000c)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x0108)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x010c)));
                uint a7 = (uint)ctx->GetU32(3);
                ctx->SetU64(31, (ulong)0x001DF228);
                ctx->SetS32(4, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(a7, ctx, ram);
                ctx->SetU64(31, (ulong)0x001DF230);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_001DF9F8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // Register 2 is zeroed before the branch, so a zero second check returns zero. A
                // nonzero one calls the entry at +0x110/+0x114 and returns that nonzero value, so
                // the result always equals the second check.
                bool b = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!b)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x000c)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x0110)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x0114)));
                    uint t5 = (uint)ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)0x001DF254);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                }
            }
            else
            {
                // Nonzero first check: if the word at +0x8 of the sub_001B7F08 result is nonzero,
                // sub_003BD250's result and the word at +0x4 go to sub_003BFF60. Then
                // sub_003BD250's result and the sub_001B7F08 result go to sub_003BFF60, and the
                // check value is returned.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x0008)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, (ulong)0x001DF1EC);
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x0004)));
                    ctx->SetU64(31, (ulong)0x001DF1F8);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_003BFF60(ctx, ram);
                }
                ctx->SetU64(31, (ulong)0x001DF200);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)0x001DF20C);
                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            }
        }
        else
        {
            // -1 marks a zero from sub_001B7F08; no indirect call runs on this path.
            ctx->SetS32(2, (int)-1);
        }
        // Restores registers 16-21 and the return address, then releases the 0xC0 frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00b0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00a0)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0090)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0080)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0070)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0060)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0050)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)(int)(short)0x00c0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes two indirect calls in the same pattern as sub_001DF118, using entry +0x18/+0x1c on the
    /// register 5 object and entry +0x80/+0x84 on the table at +0xc of the register 6 object. It
    /// then returns sub_001DF9F8's result, or calls sub_001DF350 and returns zero.
    /// </summary>
    public static void sub_001DF280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF280, ctx, ram)) return;
        // Reserves a 0x80-byte frame, with registers 16-22 at sp+0x10..0x70 and the return address
        // at sp.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)(int)(short)0xff80)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0050), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0040), ctx->GetVec(19));
        // Register 18 gets the low halfword of register 7, sign-extended by the shift pair.
        // Registers 19, 20, 21 and 22 keep registers 6, 5, 4 and 8.
        ctx->SetS32(18, (int)((uint)ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0030), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0020), ctx->GetVec(21));
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0010), ctx->GetVec(22));
        ctx->SetU64(21, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0070), ctx->GetVec(16));
        ctx->SetS32(18, (int)((int)ctx->GetS32(18) >> 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0060), ctx->GetVec(17));
        ctx->SetU64(22, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), (ulong)ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20))));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x000c)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x0018)));
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 0x0080)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x001c)));
        ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(4)));
        ctx->SetS32(17, (int)((int)ctx->GetS32(19) + (int)ctx->GetS32(17)));
        uint t0 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x001DF2E0);
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + unchecked((int)(int)(short)0x0080)));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        // Register 7 becomes 0x001E0000 + (short)0xf460 = 0x001E0000 - 0xBA0 = 0x001DF460 for the
        // second call. That call also gets the adjusted object, the first call's result in
        // register 5 and the halfword value in register 6.
        ctx->SetS32(7, (int)unchecked((int)0x001e0000));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0004)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        uint t1 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, (ulong)0x001DF2FC);
        ctx->SetS32(7, (int)((int)ctx->GetS32(7) + unchecked((int)(int)(short)0xf460)));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        // The second call's result is copied to register 6 before branching; only the nonzero path
        // reads it, as an argument of sub_001DF350.
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        if (!b)
        {
            ctx->SetU64(31, (ulong)0x001DF30C);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            // Zero result: the routine returns whatever sub_001DF9F8 leaves in register 2 for the
            // register 19 object.
            sub_001DF9F8(ctx, ram);
        }
        else
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x001DF324);
            ctx->SetU64(7, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            // Nonzero result: sub_001DF350 gets the original registers 4 and 5, that result in
            // register 6 and the original register 8 as register 7. The routine then returns zero,
            // whatever sub_001DF350 returned.
            sub_001DF350(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // Restores registers 16-22 and the return address, then releases the 0x80 frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0070)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0060)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0050)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0040)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0030)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0020)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0010)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)(int)(short)0x0080)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
