/*
 * Three guest routines operate on a CpuContext register file and a guest RAM buffer. Each one
 * first asks RuntimeDispatcher.CheckEntry whether to run, then saves the registers it uses into a
 * stack frame below r29. Each leaves through RuntimeDispatcher.OnReturn with the return address
 * held in r31. sub_0025F7D8 builds a record that holds a halfword buffer and fills it from data
 * reached through its r5 argument. It then appends the halfword passed in r6, hands the record to
 * sub_0025E8B0 and may release it. sub_0025F9A0 and sub_0025FA98 share one comparison body and
 * differ only in how they turn its result into 0 or 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.Wasm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: r4 is kept in r21 and returned in r2; r5 is the source object, kept in r18; the
    /// low halfword of r6 is the value to append.
    /// </summary>
    public static unsafe void sub_0025F7D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body is skipped
        // entirely, and registers and the stack are left as the dispatcher set them.
        if (RuntimeDispatcher.CheckEntry(0x0025F7D8u, ctx, ram))
            return;
        // Reserves a 144-byte frame; the matching 144 is added back just before OnReturn, so the
        // two must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        // Copies r5 into r18 and r4 into r21 by adding r0, because the upcoming calls overwrite r4
        // and r5.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        // The caller's return address is saved here and reloaded at the end, since every nested
        // call below reloads r31.
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Before each call, r31 is loaded with the guest address that follows the call, mirroring
        // how these functions return through r31.
        ctx->SetU64(31, 0x0025F80Cul);
        // Keeps the r6 halfword in the frame across the calls; it is read back at sp+16 and stored
        // into the buffer later.
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(6));
        sub_00261F98(ctx, ram);
        // A zero result from sub_00261F98 on the source leaves r19 as 0, so no source pointer is
        // dereferenced.
        bool L_0025F804 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!L_0025F804)
        {
            // Double indirection: the source's first word points to a word that becomes the data
            // pointer in r19.
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(19, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x0025F824ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // r16 holds sub_00261F98's result for the source; it is used below as the element count.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025F830ul);
        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_003BFB58 gets the value from sub_003BD250 in r4, 16 in r5 and 0 in r6; the pointer
        // it returns in r2 becomes the record r17.
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x0025F840ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // Record layout as filled here: word 0 is the buffer pointer, +4 the count, +8 the
        // capacity and +12 a counter starting at 1.
        ctx->SetS32(2, ctx->GetS32(16) + 1);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
        bool L_0025F860 = ctx->GetU64(2) == ctx->GetU64(0);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        // If count+1 wraps to 0 (a count of 0xFFFFFFFF), no buffer is requested and word 0 is set
        // to zero.
        if (!L_0025F860)
        {
            // Capacity is count+2, which overwrites the count+1 just stored. For example, a count
            // of 5 gives capacity 7, leaving room for the appended halfword and a terminator.
            ctx->SetS32(16, ctx->GetS32(16) + 2);
            bool L_0025F878 = ctx->GetU64(16) == ctx->GetU64(0);
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
            // A capacity that wraps to zero takes the else branch: the buffer pointer is 0 and
            // only the count is reloaded.
            if (!L_0025F878)
            {
                ctx->SetU64(31, 0x0025F868ul);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // The buffer size is passed in bytes, two per halfword; a capacity of 7 requests
                // 14 bytes.
                ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
                ctx->SetU64(31, 0x0025F878ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetS32(6, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            }
            bool L_0025F8C4 = ctx->GetU64(6) == ctx->GetU64(0);
            // Stores the buffer pointer, which is zero when no buffer was requested, before
            // anything is copied into it.
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            // With a zero count nothing is copied and no terminator is written here.
            if (!L_0025F8C4)
            {
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0025F8A0ul);
                // sub_0047C384 receives the buffer as destination in r4, the r19 data in r5 and
                // count*2 bytes in r6.
                ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
                sub_0047C384(ctx, ram);
                ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                // Address of element [count] is buffer + count*2; for a count of 5 that is byte
                // offset 10, where a zero halfword is written.
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
            }
        }
        else
        {
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        }
        ctx->SetS32(2, 1);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
        // r20 equals the stack pointer, so the record pointer lands in the frame's first word.
        // Later calls receive sp as an argument that points to it.
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(17));
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, 0x0025F8D8ul);
        ctx->SetS32(16, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_00261F98(ctx, ram);
        // Reads back the r6 halfword saved at entry and writes it at the element index that
        // sub_00261F98 returns for the source.
        ctx->SetZ32(3, (uint)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(3));
        ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Increments the record's count at +4 so that it includes the appended halfword.
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(2));
        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, 0x0025F908ul);
        ctx->SetS32(16, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // This call receives r4 = sp, the slot holding the record, not the source. The index it
        // returns is where the zero halfword goes.
        sub_00261F98(ctx, ram);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
        // These two steps build r7 as all ones: the sign-extended -65536 ORed with 65535.
        ctx->SetS32(7, -65536);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
        ctx->SetU64(31, 0x0025F92Cul);
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
        // sub_0025E8B0 is called with the original r4 argument, the record's stack slot, 0 and all
        // ones in r4 to r7.
        sub_0025E8B0(ctx, ram);
        ctx->SetU64(31, 0x0025F934ul);
        sub_003BD250(ctx, ram);
        // A zero word at the address returned by sub_003BD250 skips the counter decrement and the
        // release entirely.
        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        bool L_0025F9E4 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!L_0025F9E4)
        {
            // Decrements the record counter at +12, which started at 1.
            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(3));
            ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            // r2 is loaded with r21 after the test is taken but before the branch, so it already
            // holds the return value if the branch is skipped.
            bool L_0025FA2C = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            // Only a counter that has reached zero leads to the release steps below.
            if (!L_0025FA2C)
            {
                ctx->SetU64(31, 0x0025F964ul);
                ctx->SetS32(5, 2);
                // sub_002614F8 is called with the record in r4 and 2 in r5; the record is then
                // passed as r5 to sub_003BFF60.
                sub_002614F8(ctx, ram);
                ctx->SetU64(31, 0x0025F96Cul);
                ctx->SetS32(16, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0025F978ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
        }
        // The function always returns its original r4 argument in r2, whichever branches ran.
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in r2 when the shared comparison below yields zero and 0 otherwise. r4 and r5 are
    /// the two operands, kept in r17 and r18.
    /// </summary>
    public static unsafe void sub_0025F9A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025F9A0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0025F9C4ul);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // Tests whether the first result differs from all ones; only then is sub_00261F98 called
        // again on r17 to take r16.
        ctx->SetU64(2, (ctx->GetU64(2) < ulong.MaxValue ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x0025F9D8ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            // A result of all ones makes r16 all ones, the largest unsigned value, so the later
            // minimum picks r18.
            ctx->SetS32(16, -65536);
            ctx->SetU64(16, ctx->GetU64(16) | 65535ul);
        }
        ctx->SetU64(31, 0x0025F9F0ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // r19 becomes the second operand's data pointer through the same double indirection as in
        // sub_0025F7D8, or 0 when sub_00261F98 returns zero for it.
        bool L_0025FA58 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!L_0025FA58)
        {
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(19, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x0025FA08ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // r18 now holds the second operand's length, taken from sub_00261F98.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025FA14ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // Unsigned minimum: r16 = min(r16, r18). For example, lengths 5 and 3 give 3.
        ctx->SetU64(3, (ctx->GetU64(18) < ctx->GetU64(16) ? 1UL : 0UL));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025FA24ul);
        if (ctx->GetU64(3) != 0)
            ctx->SetU64(16, ctx->GetU64(18));
        sub_00261F98(ctx, ram);
        // The result of the call just made on r17 chooses the path; a zero means the first operand
        // is empty.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // With an empty first operand, the result is 0 if the second has no data, or 0 minus
            // its first halfword.
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetZ32(2, (uint)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));
                // For example, a first halfword of 0x41 gives -65, which is nonzero; a first
                // halfword of 0 gives 0.
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
            }
            ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            ctx->SetU64(31, 0x0025FA48ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            bool L_0025FAA0 = ctx->GetU64(2) == ctx->GetU64(0);
            // r4 defaults to 0 and is replaced by the first operand's data pointer only when
            // sub_00261F98 reports it non-zero.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!L_0025FAA0)
            {
                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025FA64ul);
            // sub_0047C2F0 receives both data pointers and min-length*2 bytes in r6.
            ctx->SetS32(6, (int)ctx->GetU32(16) << 1);
            sub_0047C2F0(ctx, ram);
            bool L_0025FABC = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // A zero from sub_0047C2F0 falls back to the first length minus the second. Lengths 5
            // and 3 give 2; equal lengths give 0.
            if (!L_0025FABC)
            {
                ctx->SetU64(31, 0x0025FA74ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                // The saved r16 is restored on every path, because both branches end by reading it
                // from sp+64.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
        }
        // Unsigned r2 < 1 holds only for zero, so equal operands return 1 and any difference
        // returns 0.
        ctx->SetU64(2, (ctx->GetU64(2) < 1UL ? 1UL : 0UL));
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Pops the 80-byte frame reserved at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same body as sub_0025F9A0; only the final test differs, so edits to the comparison must be
    /// made in both.
    /// </summary>
    public static unsafe void sub_0025FA98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025FA98u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0025FABCul);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // The all-ones check and the fallback to an all-ones r16 work as in sub_0025F9A0.
        ctx->SetU64(2, (ctx->GetU64(2) < ulong.MaxValue ? 1UL : 0UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x0025FAD0ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(16, -65536);
            ctx->SetU64(16, ctx->GetU64(16) | 65535ul);
        }
        ctx->SetU64(31, 0x0025FAE8ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        bool L_0025FB74 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!L_0025FB74)
        {
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(19, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x0025FB00ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025FB0Cul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // Unsigned minimum of the two lengths, as in sub_0025F9A0.
        ctx->SetU64(3, (ctx->GetU64(18) < ctx->GetU64(16) ? 1UL : 0UL));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025FB1Cul);
        if (ctx->GetU64(3) != 0)
            ctx->SetU64(16, ctx->GetU64(18));
        sub_00261F98(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetZ32(2, (uint)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));
                // An empty first operand yields 0 minus the second operand's first halfword, or 0
                // when r19 is 0.
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
            }
            ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            ctx->SetU64(31, 0x0025FB40ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            bool L_0025FBBC = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!L_0025FBBC)
            {
                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025FB5Cul);
            ctx->SetS32(6, (int)ctx->GetU32(16) << 1);
            sub_0047C2F0(ctx, ram);
            bool L_0025FBD8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (!L_0025FBD8)
            {
                ctx->SetU64(31, 0x0025FB6Cul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                // Length difference, used only when sub_0047C2F0 returns zero.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
        }
        // Unsigned 0 < r2 holds for any nonzero value, negative ones included, so this returns 1
        // whenever the operands differ. That is the opposite of sub_0025F9A0.
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
