/*
 * Two routines that work on an object whose first word points to a table of entries. Each entry is
 * a signed 16-bit offset and a function address, at +16/+20 and at +24/+28. Each routine calls the
 * first entry before its work and the second entry after it, passing the object pointer plus that
 * entry's offset. sub_0042CC68 rounds a start address up to a multiple of 8192 and, if at least
 * one whole 8 KB block fits in the given size, records it in a node linked onto two lists in the
 * object; sub_0042CC60 releases 16 bytes of stack and then runs it. sub_0042CD98 calls
 * sub_0042CED8 between the two entry calls, optionally retrying until it returns nonzero.
 * Arguments arrive in $4-$6, results leave in $2, and callee-saved registers are spilled to a
 * stack frame and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function 0042CC60 - 0042CC67
    public static void sub_0042CC60(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0042CC60u, ctx, ram)) return;
        // 0042CC60 addiu $29, $29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // Raising $29 by 16 first means the 80-byte frame that sub_0042CC68 builds starts 16 bytes
        // higher than the caller's stack pointer.
        sub_0042CC68(ctx, ram);
    }

    // Function 0042CC68 - 0042CD97
    public static void sub_0042CC68(CpuContext* ctx, byte* ram)
    {
        // Register roles: $4 is the object, $5 a start address and $6 a size. They are copied into
        // callee-saved $17, $16 and $18 so they survive the indirect calls below.
        if (RuntimeDispatcher.CheckEntry(0x0042CC68u, ctx, ram)) return;
        // 0042CC68 addiu $29, $29, -80
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 0042CC6C sq $16, 64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // 0042CC70 sq $17, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // 0042CC74 addu $16, $5, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 0042CC78 sq $18, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // 0042CC7C addu $17, $4, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0042CC80 sq $19, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // 0042CC84 lui $5, -1
        ctx->SetS32(5, -65536);
        // 0042CC88 sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // 0042CC8C addu $18, $6, $zero
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // 0042CC90 ori $5, $5, 0xffff
        ctx->SetU64(5, ctx->GetU64(5) | 0xffff);
        // 0042CC94 lw $3, 0($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        // 0042CC98 lh $4, 16($3)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        // 0042CC9C lw $2, 20($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        // $3 is the table read from the object's first word. The target is taken from its +20
        // word, the offset from its +16 halfword, and $5 is all ones from the lui/ori pair.
        uint _jalr_target_12 = ctx->GetU32(2);
        // 0042CCA0 jalr $2
        ctx->SetU64(31, 4377768);
        // 0042CCA4 addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // The addition to $4 sits in the jalr delay slot, so it runs before the call and the
        // callee receives object plus offset.
        RuntimeDispatcher.CallIndirect(_jalr_target_12, ctx, ram);
        ctx->SetS32(6, -65536);
        // Adding 8191 and masking with 0xFFFFE000 rounds $16 up to a multiple of 8192. For
        // example, 0x10001 becomes 0x12000, while 0x12000 stays 0x12000.
        ctx->SetS32(2, ctx->GetS32(16) + 8191);
        ctx->SetU64(6, ctx->GetU64(6) | 0xe000);
        ctx->SetU64(19, ctx->GetU64(2) & ctx->GetU64(6));
        // $3 is the padding from the start address up to the aligned start, 0 to 8191 bytes for
        // starts that do not wrap.
        ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(16));
        // The comparison is unsigned. If the size is no larger than the padding, no 8 KB block
        // fits and the recording below is skipped.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(18) ? 1UL : 0UL);
        bool _noRemainder = ctx->GetU64(2) == ctx->GetU64(0);
        // The word at +80 is cleared first, so every path that records nothing leaves it 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80, ctx->GetU32(0));
        if (!_noRemainder)
        {
            // This is the size left after the aligned start, rounded down to 8192. For example,
            // start 0x10001 and size 0x5000 give padding 0x1FFF, a remainder of 0x3001, and a
            // block length of 0x2000.
            ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(3));
            ctx->SetU64(16, ctx->GetU64(2) & ctx->GetU64(6));
            bool _sizeZero = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 5832704);
            // A remainder under 8192 masks to zero and records nothing.
            if (!_sizeZero)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80, ctx->GetU32(16));
                // The word at 5832704 + 28280 heads a singly linked list of spare nodes, each
                // linked through its offset-0 word.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28280));
                bool _freeListEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(3) + 28280);
                if (!_freeListEmpty)
                {
                    // A non-empty list is popped: the head node is taken and its link becomes the
                    // new head.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28280, ctx->GetU32(2));
                }
                else
                {
                    // When the list is empty, sub_003DA970 is called with $4 pointing at the list
                    // head, and the node it returns in $2 is used.
                    ctx->SetU64(31, 4377852);
                    sub_003DA970(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // Node layout: +4 is the aligned start, +8 the block length, and +0 the value 3,
                // which replaces the spare-list link.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(19));
                ctx->SetS32(3, 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(16));
                ctx->SetS32(4, ctx->GetS32(17) + 48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(3));
                // The node is appended to the list headed at object+48 with its tail at object+52.
                // The old tail goes into node+24, and node+28 is the forward link.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                // A zero tail means the list was empty, so the node becomes the head; otherwise
                // the old tail's +28 is pointed at it.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(5));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(5));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28, ctx->GetU32(0));
                // The same node is also appended to a second list, headed at object+64 with its
                // tail at +68, using node+32 and node+36 as its backward and forward links.
                ctx->SetS32(3, ctx->GetS32(17) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(5));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(5));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(5));
            }
        }
        // 0042CD5C jal 004387a8
        ctx->SetU64(31, 4377956);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_004387A8 is called with the object, and its result is stored at +88 whether or not a
        // block was recorded.
        sub_004387A8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88, ctx->GetU32(2));
        // Second table entry: the offset is the halfword at +24 and the function is the word at
        // +28.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint _jalr_target_74 = ctx->GetU32(2);
        // 0042CD74 jalr $2
        ctx->SetU64(31, 4377980);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_jalr_target_74, ctx, ram);
        // The saved registers are reloaded from the same frame offsets they were stored at, and
        // the 80-byte frame is released before returning through $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function 0042CD98 - 0042CED7
    public static void sub_0042CD98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0042CD98u, ctx, ram)) return;
        // 0042CD98 addiu $29, $29, -96
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0042CD9C sq $16, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // 0042CDA0 sq $19, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // $19 keeps the second argument and $16 the object for the whole routine.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        // 0042CDB4 sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // A nonzero word at argument+12 selects the retrying path; zero selects a single attempt.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
        bool _noLock = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!_noLock)
        {
            ctx->SetS32(20, ctx->GetS32(16) + 24);
            ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_003E1ED0(object+24, 0) is repeated until it returns 0. $4 is reloaded from $17
            // each time because the call may change it.
            while (true)
            {
                ctx->SetU64(31, 4378072);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003E1ED0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            while (true)
            {
                ctx->SetS32(5, -65536);
                ctx->SetU64(5, ctx->GetU64(5) | 0xffff);
                // Each attempt first calls the table's first entry with $5 = all ones.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint _jalr_target_136 = ctx->GetU32(2);
                ctx->SetU64(31, 4378120);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jalr_target_136, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4378132);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_0042CED8 is called with the object and the argument. Its result is kept in
                // $18 because the calls that follow overwrite $2.
                sub_0042CED8(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // $17 becomes 1 only when the result is 0, since an unsigned value below 1 must be
                // 0.
                ctx->SetU64(17, ctx->GetU64(18) < 1 ? 1UL : 0UL);
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    // A zero result copies the argument's first word to object+44; a nonzero
                    // result stores 0 there instead.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                }
                // Each attempt ends with the table's second entry, whatever the result was.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint _jalr_target_188 = ctx->GetU32(2);
                ctx->SetU64(31, 4378188);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jalr_target_188, ctx, ram);
                bool _notFound = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // After a zero result, sub_003E1ED0 is called with object+24 and all ones before
                // the next attempt.
                if (!_notFound)
                {
                    ctx->SetS32(5, -65536);
                    ctx->SetU64(31, 4378208);
                    ctx->SetU64(5, ctx->GetU64(5) | 65535);
                    sub_003E1ED0(ctx, ram);
                }
                // The loop has no attempt limit and exits only once sub_0042CED8 returns nonzero.
                if (ctx->GetU64(18) != ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            }
            // The nonzero result becomes the return value.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        else
        {
            // The single-pass path makes the same entry calls around one sub_0042CED8 call. It
            // makes no sub_003E1ED0 calls and leaves object+44 untouched.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, ctx->GetU64(5) | 0xffff);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint _jalr_target_240 = ctx->GetU32(2);
            ctx->SetU64(31, 4378252);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jalr_target_240, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4378264);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0042CED8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint _jalr_target_284 = ctx->GetU32(2);
            ctx->SetU64(31, 4378288);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jalr_target_284, ctx, ram);
            // Here the result is returned even when it is 0.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        // Registers $16-$20 and $31 are restored from the 96-byte frame before it is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
