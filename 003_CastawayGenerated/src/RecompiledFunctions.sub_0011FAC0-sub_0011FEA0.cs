/*
 * Runs a group of routines on a shared CPU context and a flat RAM byte array: registers are read
 * and written by number, register 29 serves as the stack pointer, register 31 as the return
 * address, arguments arrive in registers 4 to 6 and results leave in register 2. Every routine
 * first asks RuntimeDispatcher.CheckEntry whether to skip its body, and most end by restoring
 * saved registers from their frame and passing register 31 to RuntimeDispatcher.OnReturn. Two
 * routines walk arrays of 8-byte entries bounded by begin and end words at offsets 0x14 and 0x18
 * of a structure, calling a helper for each entry whose word at offset 4 is nonzero. sub_0011FC40
 * and sub_0011FDF0 adjust state and then run the routine that follows them. The others test flags
 * and counts read from fixed RAM addresses and object fields before handing computed values to
 * further routines.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Walks the entry array described by the structure in register 5 and calls sub_00412528 for
    /// each entry whose word at offset 4 is nonzero, with register 4 set to a fixed address and
    /// register 5 holding that word.
    /// </summary>
    public static void sub_0011FAC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has taken this entry, so nothing below runs,
        // not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0011FAC0, ctx, ram)) return;
        // Opens an 80-byte frame: registers 16 to 19 are saved as 128-bit values at offsets 0x40
        // down to 0x10 and the return address at offset 0, all restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) - 80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
        // Register 18 keeps the structure pointer across helper calls; adding register 0, which
        // reads as zero, is a plain copy.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x18u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x14u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // Entry count is (end - begin) >> 3; for example begin 0x1000 and end 0x1020 give 4
        // entries. The shift is arithmetic, so an end below begin gives a negative count.
        ctx->SetS32(17, ctx->GetS32(2) >> 3);
        // A count of zero or less skips the loop, so an empty array makes no calls.
        bool branch = ctx->GetS64(17) <= 0;
        // Register 16 is the entry index, starting at 0.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetS32(19, 5767168);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x14u));
            while (true)
            {
                ctx->SetS32(3, (int)ctx->GetU32(16) << 3);
                // Begin is reloaded from offset 0x14 before each pass and index << 3 is added, so
                // register 2 addresses entry i at begin + 8 * i.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // Entries whose word at offset 4 is zero are skipped without a call.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                else
                {
                    // Register 31 is set to the address where execution resumes, which the callee
                    // passes to RuntimeDispatcher.OnReturn.
                    ctx->SetU64(31, 0x0011FB1CUL);
                    ctx->SetS32(4, ctx->GetS32(19) + 11704);
                    sub_00412528(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                // The loop continues while index < count as signed values; the index is advanced
                // on both paths before this test.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x14u));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks the same kind of 8-byte entry array, from the structure in register 5, and for each
    /// usable entry builds a small record on the stack and passes it to sub_0010B800 together with
    /// the register 4 and register 6 values this routine received.
    /// </summary>
    public static void sub_0011FB48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FB48, ctx, ram)) return;
        // 144-byte frame: offsets 0 to 0x0F hold the per-entry record, the return address sits at
        // 0x10 and registers 16 to 22 are saved from 0x20 to 0x80.
        ctx->SetS32(29, ctx->GetS32(29) - 144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        // Register 17 is the entry index, register 18 keeps the first argument, register 19 the
        // array structure, and register 22 below keeps the third argument.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x18u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x14u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // Count is (end - begin) >> 3 as in sub_0011FAC0; zero or less skips the loop.
        ctx->SetS32(20, ctx->GetS32(2) >> 3);
        bool branch = ctx->GetS64(20) <= 0;
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetS32(2, 5242880);
            // A byte at a fixed address is read once into register 21 and later ORed into each
            // record's halfword when the check call returns nonzero.
            ctx->SetZ32(21, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 19540u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x14u));
            while (true)
            {
                ctx->SetS32(3, (int)ctx->GetU32(17) << 3);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }
                else
                {
                    // The byte at offset 1 is read signed, so values 0x80 to 0xFF count as
                    // negative and their entry is skipped.
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 1u));
                    if (ctx->GetS64(3) < 0)
                    {
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                    }
                    else
                    {
                        // Record layout: word at stack offset 0 is the offset-1 byte, word at
                        // offset 4 is the entry's word at offset 4, halfword at offset 8 is the
                        // entry's first byte sign-extended.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        // Register 4 for sub_001DCF70 is the word at offset 0x90 of the first
                        // argument.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x90u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        // Shifting left 24 then arithmetic right 24 sign-extends the first byte;
                        // the later 16-bit shift pair keeps the same value in register 16, so byte
                        // 0xFE becomes -2.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                        ctx->SetS32(2, ctx->GetS32(2) >> 24);
                        ctx->SetS32(16, (int)ctx->GetU32(2) << 16);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, (ushort)ctx->GetU32(2));
                        ctx->SetU64(31, 0x0011FBECUL);
                        ctx->SetS32(16, ctx->GetS32(16) >> 16);
                        sub_001DCF70(ctx, ram);
                        // The halfword at record offset 8 becomes the sign-extended byte ORed with
                        // the fixed byte when sub_001DCF70 returns nonzero in register 2, and the
                        // plain byte when it returns zero; byte 0x05 with fixed byte 0x80 gives
                        // 0x85 or 0x05.
                        ctx->SetU64(3, ctx->GetU64(16) | ctx->GetU64(21));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0)
                        {
                            ctx->SetU64(3, ctx->GetU64(16));
                        }
                        // sub_0010B800 receives the first argument, the record's stack address and
                        // the third argument in registers 4, 5 and 6.
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, (ushort)ctx->GetU32(3));
                        ctx->SetU64(31, 0x0011FC08UL);
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_0010B800(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                    }
                }
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(20) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x14u));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Raises register 29 by 32 before running sub_0011FC48, so the 48-byte frame that routine
    /// opens starts 16 bytes below the incoming stack pointer instead of 48.
    /// </summary>
    public static void sub_0011FC40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FC40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_0011FC48(ctx, ram);
    }
    /// <summary>
    /// Matches a global object against the register 4 argument, and when a lookup succeeds and a
    /// global word is set, calls sub_00463C80 if the float at offset 4 of the register 5 record
    /// exceeds a threshold, passing that record's two halfwords converted to float.
    /// </summary>
    public static void sub_0011FC48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FC48, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 17 is a pointer read from a fixed global; 0x510000 + 0xFFFFA6A8 wraps in 32
        // bits to 0x50A6A8.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x174u));
        // Register 5 starts at -1, meaning no match, and stays -1 when the word at offset 0x174 is
        // zero.
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, -1);
        if (!branch)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x94u));
            // When the object's word at offset 0x14 differs from the argument's word at offset
            // 0x94, control jumps to the comparison with register 5 still -1, so everything after
            // is skipped.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetS32(2, -1);
                goto label0;
            }
            ctx->SetS32(2, 4849664);
            ctx->SetU64(31, 0x0011FC8CUL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x680u));
            sub_004111B8(ctx, ram);
            // Register 5 takes the result of sub_004111B8; a result of -1 is treated the same as
            // no match.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }
        ctx->SetS32(2, -1);
    label0:
        branch = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 5308416);
        if (!branch)
        {
            // A word at offset 8 of a structure reached through another fixed global must be
            // nonzero to continue.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4F28u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                // Builds a float constant in register 1 from an upper and a low half, then moves
                // its bits into F0 as the threshold.
                ctx->SetS32(1, unchecked((int)0x3A830000));
                ctx->SetU64(1, ctx->GetU64(1) | 0x126FUL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // The condition holds when the threshold is less than the float at offset 4 of the
                // register 5 record, so equal values do not pass.
                ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[14]);
                bool _c_bit = ctx->Cop1Condition;
                // Register 5 is cut to the low byte of the lookup result whether or not the call
                // happens.
                ctx->SetU64(5, ctx->GetU64(5) & 0xFFUL);
                if (_c_bit)
                {
                    // The halfwords at offsets 2 and 0 are converted from integers to floats into
                    // F0 and F12, and F15 gets a copy of the record's float.
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x2u));
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x0u));
                    ctx->SetFpuBits(15, ctx->GetFpuBits(14));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetS32(1, unchecked((int)0x3B800000));
                    ctx->SetU64(1, ctx->GetU64(1) | 0x8081UL);
                    ctx->SetFpuBits(13, ctx->GetU32(1));
                    ctx->SetFpuBits(12, ctx->GetU32(3));
                    ctx->F[12] = CvtSW((int)ctx->GetFpuBits(12));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1C8u));
                    ctx->SetU64(31, 0x0011FD0CUL);
                    // F13 is the offset-2 value times a second constant built the same way;
                    // register 4 holds the word at offset 0x1C8 of the global object when
                    // sub_00463C80 is called.
                    ctx->F[13] = Mul(ctx->F[0], ctx->F[13]);
                    sub_00463C80(ctx, ram);
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_00107AF8 with the argument registers untouched, keeping only the return address on
    /// a 16-byte frame.
    /// </summary>
    public static void sub_0011FD20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FD20, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0011FD30UL);
        sub_00107AF8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Looks up the word pointed to by register 5, calls sub_0010B348 and stores a new value
    /// through register 6 when the looked-up value is not below a limit, and returns in register 2
    /// whether a word range of the register 4 object is empty.
    /// </summary>
    public static void sub_0011FD40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FD40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        ctx->SetS32(4, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // sub_0040D9C0 receives the fixed address 0x580000 + 21856 in register 4 and the word read
        // through register 5.
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011FD78UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        sub_0040D9C0(ctx, ram);
        // Register 17 stays 0 when the lookup returns zero; otherwise it is the word at offset
        // 0x14 of the returned pointer.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x174u));
        // Signed test against the word at offset 0x174 of the object; only a value that is not
        // smaller takes the else path.
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x188u));
        }
        else
        {
            // Arguments for sub_0010B348: the object, the register 5 pointer, the word read
            // through the register 6 pointer, -1 in register 7, one bit in register 8 and 0 in
            // register 9.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x6ACu));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // (word >> 8) & 1 isolates bit 8, so 0x100 gives 1 and 0xFF gives 0.
            ctx->SetS32(8, ctx->GetS32(8) >> 8);
            ctx->SetS32(7, -1);
            ctx->SetU64(8, ctx->GetU64(8) & 0x1UL);
            ctx->SetU64(31, 0x0011FDB4UL);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0010B348(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(17) + 1);
            // The word pointed to by register 6 is overwritten with the looked-up value plus one.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x188u));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18Cu));
        // Restoring saved registers is interleaved with the return arithmetic; none of the
        // restores touch registers 2 or 3.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // Register 2 is 1 when (word at 0x18C - word at 0x188) >> 2 is zero; 0x2000 and 0x2008
        // give 2 and a result of 0.
        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Loads a fixed float constant into F0 and then runs sub_0011FDFC with it.
    /// </summary>
    public static void sub_0011FDF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FDF0, ctx, ram)) return;
        ctx->SetS32(1, unchecked((int)0x3EC90000));
        ctx->SetU64(1, ctx->GetU64(1) | 0x0FDBUL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        sub_0011FDFC(ctx, ram);
    }
    /// <summary>
    /// Subtracts F12 from F0, scales the difference, calls sub_0035D708, and turns the integer form
    /// of its float result plus 2 into a value from 0 to 7 that is passed to sub_00215D90 with
    /// register 5 set to 1.
    /// </summary>
    public static void sub_0011FDFC(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FDFC, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        ctx->SetS32(1, unchecked((int)0x3FA20000));
        ctx->SetU64(1, ctx->GetU64(1) | 0xF983UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // F12 becomes (F0 - F12) times the constant in F1 before sub_0035D708 is called.
        ctx->F[0] = Sub(ctx->F[0], ctx->F[12]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011FE24UL);
        ctx->F[12] = Mul(ctx->F[0], ctx->F[1]);
        sub_0035D708(ctx, ram);
        // The float in F0 after the call is converted to an integer, then 2 is added.
        ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[0]));
        ctx->SetS32(6, (int)ctx->GetFpuBits(1));
        ctx->SetS32(6, ctx->GetS32(6) + 2);
        bool branch = ctx->GetS64(6) >= 0;
        ctx->SetS32(3, -1);
        // A negative value is raised by 8 until it is zero or above: -3 becomes 5, and -11 becomes
        // 5 after two additions.
        if (!branch)
        {
            ctx->SetS32(6, ctx->GetS32(6) + 8);
            while (true)
            {
                if (!(ctx->GetS64(6) < 0))
                {
                    break;
                }
                ctx->SetS32(6, ctx->GetS32(6) + 8);
            }

            ctx->SetS32(3, -1);
        }
        ctx->SetS32(2, ctx->GetS32(6) + 7);
        // Register 3 is set when the value is above -1, which selects the value itself over value
        // + 7; rounding that down to a multiple of 8 and subtracting leaves the remainder, so 11
        // gives 3.
        ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(6) ? 1UL : 0UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90u));
        if (ctx->GetU64(3) != 0)
        {
            ctx->SetU64(2, ctx->GetU64(6));
        }
        ctx->SetS32(5, 1);
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // Register 4 for the call is the word at offset 0x90 of the register 4 argument plus 0x84.
        ctx->SetS32(4, ctx->GetS32(4) + 0x84);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
        // Shifting left 16 then arithmetic right 16 sign-extends the remainder to 16 bits in
        // register 6.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(31, 0x0011FE8CUL);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        sub_00215D90(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0011FEC0 with the argument registers unchanged, saving only the return address on
    /// a 16-byte frame.
    /// </summary>
    public static void sub_0011FEA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011FEA0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0011FEB0UL);
        sub_0011FEC0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
