/*
 * Reads fields of records held in emulated memory and calls through function slots those records
 * describe, taking arguments in register 4 (and 5 or 6) and returning in register 2. Each method
 * first lets RuntimeDispatcher.CheckEntry take the call and returns at once if it does, and each
 * path that runs the body ends by passing register 31 to RuntimeDispatcher.OnReturn. Methods that
 * call out move register 29 down to save register 31 (and register 16 where used) and restore them
 * before returning, so OnReturn gets the caller's address. sub_002BC0D0 compares against the word
 * sub_002BC1E0 reads, which sits beside the word sub_002BC1D0 exchanges, and sub_002BC158 hands
 * off to sub_002BC190.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Picks a word from the record whose address is the word at register 4, keyed by register 5:
    /// offset 12 when register 5 is 2, offset 24 when it is 3, and offset 16 for any other value,
    /// negatives included. For example register 5 = 3 fails the equal-to-2 test, yields a
    /// less-than-3 flag of 0, then matches 3 and reads offset 24.
    /// </summary>
    public static unsafe void sub_002BC068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC068, ctx, ram)) return;
        ctx->SetS32(2, 2);
        // The equal-to-2 test must be taken here, before the next line replaces register 2 with
        // the less-than-3 flag.
        bool _t2 = (ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(5) < (long)(3) ? 1 : 0));
        if (!_t2)
        {
            // Register 2 now holds the less-than-3 flag; only when it is zero (register 5 at least
            // 3) is the equal-to-3 check made, so values below 3 other than 2 go straight to
            // offset 16.
            bool _t1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            if (!_t1)
            {
                // Register 2 is reused as the constant 3 for the comparison; values above 3 fail
                // it and fall through to offset 16.
                ctx->SetS32(2, 3);
                if (ctx->GetU64(5) == ctx->GetU64(2)) goto label_0x2bc0a0;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
label_0x2bc0a0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 or 1 in register 2 for the record at register 4, with register 6 as a flag. It
    /// returns 0 when the word at offset 0 is zero, or when the word at offset 12 is positive and
    /// register 6 is zero; otherwise 1 when the word at offset 4 is zero, and when it is nonzero, 1
    /// only if the signed word at offset 8 is at least the value from sub_002BC1E0. Example: offset
    /// 8 holds 5 and sub_002BC1E0 returns 7, so 5 &lt; 7 gives 1, the xor turns it into 0.
    /// </summary>
    public static unsafe void sub_002BC0D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC0D0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Register 16 is saved whole and then holds the record pointer, so the pointer survives
        // the call below and the caller's register 16 is put back at the end.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        bool _t6 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 is preset to 0, the result returned when the word at offset 0 is zero.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_t6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            // A word at offset 12 that is zero or negative skips the register 6 check and goes
            // straight to the offset 4 test.
            if (!((long)ctx->GetS64(2) > (long)(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            }
            else if (!(ctx->GetU64(6) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            }
            else
            {
                bool _b5 = true;
                // Positive offset 12 with register 6 zero returns 0 at once, skipping the offset 4
                // test and the call.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (_b5) goto label_0x2bc160;
            }
            bool _t4 = (ctx->GetU64(2) == ctx->GetU64(0));
            // The 1 loaded here is the result when the offset 4 word is zero; the test was taken
            // from the value before this overwrite.
            ctx->SetS32(2, 1);
            if (!_t4)
            {
                // Register 31 is set as the return address for the call and is reloaded from the
                // stack at the end.
                ctx->SetU64(31, 2867480ul);
                sub_002BC1E0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                // Signed comparison: 1 when the offset 8 word is below the value from
                // sub_002BC1E0; the xor inverts it, so the method returns 1 for at least.
                ctx->SetU64(3, (ulong)((long)ctx->GetS64(3) < (long)ctx->GetS64(2) ? 1 : 0));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) ^ 1));
            }
        }
        label_0x2bc160:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns -1 in register 2 when register 5 is zero or the word at offset 4 of the record it
    /// points to is zero; otherwise loads the sign-extended halfword at the start of that second
    /// record into register 5 and returns what sub_002BC190 leaves in register 2.
    /// </summary>
    public static unsafe void sub_002BC158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC158, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        bool _t8 = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)ctx->GetU64(31));
        if (!_t8)
        {
            // Register 5 is replaced by the pointer at offset 4, so the halfword read after the
            // label comes from that second record, not the first.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            if (!(ctx->GetU64(5) == ctx->GetU64(0))) goto label_0x2bc190;
        }
        bool _b7 = true;
        ctx->SetS32(2, -1);
        if (_b7) goto label_0x2bc1d0;
label_0x2bc190:
        ctx->SetU64(31, 2867584ul);
        // The halfword is sign-extended, so values from 0x8000 up arrive as negatives and
        // sub_002BC190 maps them to -1.
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
        sub_002BC190(ctx, ram);
label_0x2bc1d0:
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Maps register 5 to register 5 minus 1 for inputs 1 through 9 and to -1 for anything else.
    /// The unsigned comparison with 8 rejects both ends at once: input 0 gives -1, which as
    /// unsigned exceeds 8, input 10 gives 9, which also exceeds 8, while input 5 returns 4.
    /// Register 4 is left holding -1 on every path.
    /// </summary>
    public static unsafe void sub_002BC190(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC190, ctx, ram)) return;
        ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
        ctx->SetS32(3, 8);
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
        ctx->SetS32(4, -1);
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4)));
        }
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Exchanges a global word: returns in register 2 the value previously stored at the fixed
    /// address built from register 3 and a wrapping offset, then stores register 4 there.
    /// </summary>
    public static unsafe void sub_002BC1D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC1D0, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        // Adding the large unsigned offset wraps modulo 2^32, so the address lies below the base
        // in register 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294940664u)));
        // The old value is read before the write so the caller gets the previous setting back.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294940664u), (uint)ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns, without changing it, the global word four bytes above the one sub_002BC1D0
    /// exchanges.
    /// </summary>
    public static unsafe void sub_002BC1E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC1E0, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294940668u)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls through a function slot described by the record at register 4: the signed halfword at
    /// offset 2 is an index, the word at offset 8 a base pointer, the halfword at offset 0 an
    /// adjustment. With a negative index the target is the word at offset 4 and the adjustment
    /// stands alone; otherwise an eight-byte table entry supplies the target and an extra
    /// adjustment. The target runs with register 4 set to base plus total adjustment; register 5 is
    /// not written here, so it reaches the target unchanged.
    /// </summary>
    public static unsafe void sub_002BC1F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC1F0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // The record pointer moves to register 6 because register 4 is rewritten as the argument
        // for the target.
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2)));
        bool _t11 = ((long)ctx->GetS64(7) < (long)(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8)));
        if (!_t11)
        {
            // The table pointer is the word at base plus the signed halfword at offset 4, so it is
            // fetched through the object at the base, not from the record.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)(int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // The left/right pair gathers the eight bytes from table + index*8 - 8 through table +
            // index*8 - 1, so index n selects entry n-1 counting from zero; index 2 reads bytes 8
            // to 15 of the table.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            // The entry is copied to the frame so its parts can be read back separately: the
            // halfword at its start and the word at its offset 4, which becomes the call target.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            bool _b10 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            if (_b10) goto label_0x2bc228;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
    label_0x2bc228:
        bool _t9 = ((long)ctx->GetS64(7) < (long)(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
        if (!_t9)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            bool _b8 = true;
            // Total adjustment is the entry's halfword plus the record's offset 0 halfword; entry
            // 6 and record 2 give 8.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (_b8) goto label_0x2bc248;
        }
        // With a negative index only the record's offset 0 halfword is used as the adjustment.
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    label_0x2bc248:
        uint __target = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2867800ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and call as sub_002BC1F0, with the record in register 7 and the base in register
    /// 9, so registers 5 and 6 are not written and reach the target as given.
    /// </summary>
    public static unsafe void sub_002BC268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC268, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 2)));
        bool _t14 = ((long)ctx->GetS64(8) < (long)(0));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8)));
        if (!_t14)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 4)));
            ctx->SetS32(3, (int)(int)(ctx->GetU32(8) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            bool _b13 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            if (_b13) goto label_0x2bc2e0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4)));
    label_0x2bc2e0:
        bool _t12 = ((long)ctx->GetS64(8) < (long)(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 0)));
        if (!_t12)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            bool _b11 = true;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (_b11) goto label_0x2bc300;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    label_0x2bc300:
        uint __target = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2867920ul);
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and call as sub_002BC1F0, using registers 6 to 8 as scratch, so register 5
    /// passes through to the target unwritten.
    /// </summary>
    public static unsafe void sub_002BC2E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC2E0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2)));
        bool _t17 = ((long)ctx->GetS64(7) < (long)(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8)));
        if (!_t17)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)(int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            bool _b16 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            if (_b16) goto label_0x2bc398;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
    label_0x2bc398:
        bool _t15 = ((long)ctx->GetS64(7) < (long)(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
        if (!_t15)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            bool _b14 = true;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (_b14) goto label_0x2bc3b8;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    label_0x2bc3b8:
        uint __target = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2868040ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and call as sub_002BC1F0, but it keeps the record in register 5 and uses
    /// registers 6 and 7 for index and base, so the caller's registers 5 through 7 are all replaced
    /// before the target runs.
    /// </summary>
    public static unsafe void sub_002BC358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC358, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 2)));
        bool _t20 = ((long)ctx->GetS64(6) < (long)(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
        if (!_t20)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            ctx->SetS32(3, (int)(int)(ctx->GetU32(6) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            bool _b19 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            if (_b19) goto label_0x2bc490;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
    label_0x2bc490:
        bool _t18 = ((long)ctx->GetS64(6) < (long)(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
        if (!_t18)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            bool _b17 = true;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (_b17) goto label_0x2bc4b0;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    label_0x2bc4b0:
        uint __target = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2868160ul);
        // The argument is built from register 7, which holds the base in this variant, after every
        // read through the record is done.
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and call as sub_002BC1F0 with registers 6 to 8 as scratch; register 5 passes
    /// through, and only the return address set in register 31 differs.
    /// </summary>
    public static unsafe void sub_002BC3D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BC3D0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2)));
        bool _t23 = ((long)ctx->GetS64(7) < (long)(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8)));
        if (!_t23)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)(int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            bool _b22 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            if (_b22) goto label_0x2bc468;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
    label_0x2bc468:
        bool _t21 = ((long)ctx->GetS64(7) < (long)(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
        if (!_t21)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            bool _b20 = true;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (_b20) goto label_0x2bc488;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    label_0x2bc488:
        uint __target = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2868280ul);
        // Register 4 becomes base plus adjustment only now, after the index, table and entry reads
        // that needed the record are finished.
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
