/*
 * Three routines work on a record at a0 holding three words: begin at +0, end at +4 and capacity
 * end at +8, over 4-byte elements. sub_0011CBC0 and sub_0011CD58 insert the word at a2 before the
 * slot at a1. They shift in place when there is room; when the record is full they allocate twice
 * the element count (1 when empty), copy the two halves around the new word, release the old
 * buffer and store the three new pointers. sub_0011CEE0 reallocates only when capacity is below
 * the count in a1. All three keep MIPS register conventions: s-registers and ra are saved in a
 * stack frame, ra is set to the return address before each call, and control leaves through
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function at 0x0011CBC0
    public static void sub_0011CBC0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped and no register or
        // stack word is touched.
        if (RuntimeDispatcher.CheckEntry(0x0011CBC0u, ctx, ram)) return;

        // Opens a 112-byte frame and stores s0 to s5 as full 128-bit registers plus ra at offset
        // 0; the epilogue reloads them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 64, ctx->GetVec(18));
        // s1 holds the record, s2 the insert position and s3 (set below) the address of the value;
        // these must survive the calls made later.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 8));
        // The record is full when end equals capacity end. An empty record with all three words
        // zero counts as full, so its first insert takes the growth path.
        bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull)
        {
            // The source pointer is moved forward one slot only when s3 lies in [position, end).
            // Such a value lives in the range that the shift moves up by 4 bytes. Example:
            // position 0x1008, end 0x1010, value at 0x100C gives s0 = 0x1010.
            ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(18)) ? 1UL: 0UL);
            bool valueBeforePosition = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if (!valueBeforePosition)
            {
                ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(3)) ? 1UL: 0UL);
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                if ((ctx->GetU64(2) == ctx->GetU64(0))) ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            }
            // Copies the last element into the free slot at end, so the old last slot is free for
            // the shift below.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3)) + 4294967292)); // lw $v0, 0xfffffffc($v1)
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(3)), unchecked((uint)ctx->GetU32(2))); // sw $v0, 0x0($v1)
            // Arguments: a0 = position + 4, a1 = position, a2 = end - 4 - position bytes. Example:
            // end 0x1010, position 0x1008 gives a2 = 4 and a0 = 0x100C, which moves the element at
            // 0x1008 up one slot.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4)); // lw $a0, 4($s1)
            ctx->SetS32(6, ctx->GetS32(4) + -4);
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            ctx->SetU64(31, 0x0011CC30UL);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            sub_0047C384(ctx, ram);
            // The value is read through s0 only after the shift, so an aliased value is taken from
            // its new place.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)))); // lw $v1, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(18)), unchecked((uint)ctx->GetU32(3)));
            // End is reloaded from memory rather than kept in a register, because the call in
            // between may change any caller-saved register.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4)); // lw $v0, 4($s1)
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4, unchecked((uint)ctx->GetU32(2))); // sw $v0, 0x4($s1)
        }
        else
        {
            // Growth path: v0 becomes the element count (byte span shifted right by 2), and the
            // new capacity is twice that, or 1 when the count is 0. Example: 4 elements gives 8
            // elements, which is 32 bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))); // lw $v0, 0x0($s1)
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2)); // subu $v0, $v1, $v0
            ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra $v0, $v0, 2
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) * unchecked((uint)2))));
            if ((ctx->GetU64(2) != ctx->GetU64(0))) ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            // a0 can only be zero here if doubling the count wrapped to zero; in that case no
            // allocation is made and the new buffer and its size are both zero.
            bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(4) << 2)));
            if (!isEmpty)
            {
                // The allocation call gets the byte size in a0, zero in a2 and a3, and the fixed
                // values set into a1, t0 and t1; s5 keeps the byte size for the new capacity end.
                ctx->SetS32(5, 4849664);
                ctx->SetS32(8, 4849664);
                ctx->SetS32(5, ctx->GetS32(5) + 28512);
                ctx->SetS32(8, ctx->GetS32(8) + 28520);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x0011CC90UL);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                // s4 holds the new buffer returned in v0.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // s0 becomes the prefix length in bytes (position - begin), and the first copy call
            // gets a0 = new buffer, a1 = old begin, a2 = that length.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))); // lw $a1, 0x0($s1)
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
            ctx->SetU64(31, 0x0011CCB4UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // The value is read from s3 while the old buffer is still allocated, because it may
            // point into that buffer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(19)))); // lw $v1, 0x0($s3)
            // The insertion slot is the v0 left by the copy call plus the prefix length, so the
            // result depends on that call returning the start of its destination. The value is
            // stored there, and the tail is copied to the slot just after it.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), unchecked((uint)ctx->GetU32(3)));
            // Tail length is old end - position in bytes, taken again from the record because the
            // copy call may have overwritten a2.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4)); // lw $s0, 4($s1)
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
            ctx->SetU64(31, 0x0011CCD8UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4)); // lw $a0, 4($s1)
            // New end = v0 from the second copy call + tail length; with the return value at the
            // slot + 4, this is the new begin + (old count + 1) * 4.
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))); // lw $v1, 0x0($s1)
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL: 0UL);
            // This walk steps v1 in 4-byte units from begin toward old end and only updates v1 and
            // v2.
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL: 0UL);
                    if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))); // lw $a0, 0x0($s1)

            // The old buffer is released only when begin is nonzero. The release happens after
            // both copies and the value read, which all use the old storage.
            bool hadBuffer = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            if (hadBuffer)
            {
                ctx->SetU64(31, 0x0011CD24UL);
                sub_003C0540(ctx, ram);
                // The release call may overwrite v0, so new begin + byte size is computed again
                // for the capacity end.
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            }
            // All three words are written back only after the old buffer is released; until then
            // the record still describes the old storage.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4, unchecked((uint)ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 8, unchecked((uint)ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)), unchecked((uint)ctx->GetU32(20)));
        }

        // Restores s0 to s5 and ra from the frame and then pops it; both paths join here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));

        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control returns through the dispatcher with the restored ra rather than a plain C#
        // return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x0011CD58, Size: 392
    public static void sub_0011CD58(CpuContext* ctx, byte* ram)
    {
        // Identical to sub_0011CBC0 except in the allocation step of the growth path.
        if (RuntimeDispatcher.CheckEntry(0x0011CD58u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 64, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 8));
        // Same full test as the previous insert: end equal to capacity end, which includes a
        // record whose three words are zero.
        bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull)
        {
            ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(18)) ? 1UL: 0UL);
            bool valueBeforePosition = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if (!valueBeforePosition)
            {
                ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(3)) ? 1UL: 0UL);
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                if ((ctx->GetU64(2) == ctx->GetU64(0))) ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            }
            // Same in-place shift as the first insert: move the last element to end, shift
            // [position, end - 4) up one slot, store the value, then add 4 to end.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3)) + 4294967292)); // lw $v0, 0xfffffffc($v1)
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(3)), unchecked((uint)ctx->GetU32(2))); // sw $v0, 0x0($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4)); // lw $a0, 4($s1)
            ctx->SetS32(6, ctx->GetS32(4) + -4);
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            ctx->SetU64(31, 0x0011CDC8UL);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            sub_0047C384(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)))); // lw $v1, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(18)), unchecked((uint)ctx->GetU32(3)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4)); // lw $v0, 4($s1)
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4, unchecked((uint)ctx->GetU32(2))); // sw $v0, 0x4($s1)
        }
        else
        {
            // Capacity is doubled from the element count, or set to 1 element when the record is
            // empty.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))); // lw $v0, 0x0($s1)
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2)); // subu $v0, $v1, $v0
            ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra $v0, $v0, 2
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) * unchecked((uint)2))));
            if ((ctx->GetU64(2) != ctx->GetU64(0))) ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(4) << 2)));
            if (!isEmpty)
            {
                // Allocation here differs: a0 = record + 12, a1 = byte size, a2 = 4, a3 = 0, so
                // this routine also needs the word at offset 12 of the record.
                ctx->SetS32(6, 4);
                ctx->SetS32(4, ctx->GetS32(17) + 12);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0011CE18UL);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // From here the copy, value store, release and write-back are the same as in
            // sub_0011CBC0, including the read of the value before the old buffer is released.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))); // lw $a1, 0x0($s1)
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
            ctx->SetU64(31, 0x0011CE3CUL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(19)))); // lw $v1, 0x0($s3)
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), unchecked((uint)ctx->GetU32(3)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4)); // lw $s0, 4($s1)
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
            ctx->SetU64(31, 0x0011CE60UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4)); // lw $a0, 4($s1)
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))); // lw $v1, 0x0($s1)
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL: 0UL);
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL: 0UL);
                    if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17)))); // lw $a0, 0x0($s1)

            bool hadBuffer = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            if (hadBuffer)
            {
                ctx->SetU64(31, 0x0011CEACUL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            }
            // Stores end, then capacity end (new begin + byte size), then begin.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 4, unchecked((uint)ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)) + 8, unchecked((uint)ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)), unchecked((uint)ctx->GetU32(20)));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));

        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x0011CEE0
    public static void sub_0011CEE0(CpuContext* ctx, byte* ram)
    {
        // Ensures room for a1 elements in the record at a0, using the same allocator call as
        // sub_0011CD58.
        if (RuntimeDispatcher.CheckEntry(0x0011CEE0u, ctx, ram)) return;

        // This frame is 96 bytes and saves only s0 to s4 and ra.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 64, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // s2 keeps the old begin, and v0 becomes the current capacity in elements.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)))); // lw $s2, 0x0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)) + 8)); // lw $v0, 8($s0)
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // The comparison is unsigned; the routine reallocates only when capacity < a1. Example:
        // begin 0x2000, capacity end 0x2010 gives capacity 4, so a request for 4 or fewer does
        // nothing.
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5)) ? 1UL: 0UL);
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // s0 is restored in each branch because the two branches leave by different paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 80));
        }
        else
        {
            bool isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            // s4 keeps the old end so the number of used bytes can be copied after the allocation.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)) + 4));
            if (!isEmpty)
            {
                // a1 is shifted to bytes and kept in s3; a request for 10 elements asks for 40
                // bytes, with record + 12 in a0 and 4 in a2.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 2)));
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, 4);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0011CF40UL);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Copies old end - old begin bytes from the old buffer to the start of the new one.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011CF60UL);
            ctx->SetS32(6, ctx->GetS32(20) - ctx->GetS32(5));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)) + 4)); // lw $a0, 4($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)))); // lw $v1, 0x0($s0)
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL: 0UL);
            // This walk steps v1 from begin toward end and only updates v1 and v2.
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                bool more;
                do
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL: 0UL);
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while (more);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)))); // lw $a0, 0x0($s0)

            // The old buffer is released only when begin was nonzero.
            if ((ctx->GetU64(4) != ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x0011CFA4UL);
                sub_003C0540(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)) + 4)); // lw $v0, 4($s0)

            // Old end and old begin are read before begin is overwritten, because the new end is
            // derived from their difference.
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(19));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16)))); // lw $a0, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16)) + 8, unchecked((uint)ctx->GetU32(3)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); // subu $v0, $v0, $a0
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16)), unchecked((uint)ctx->GetU32(17)));
            ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra $v0, $v0, 2
            // Shifting right then left by 2 clears the low two bits, so the new end is new begin +
            // whole elements. Example: old end - old begin = 8 gives new end = new begin + 8.
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16)) + 4, unchecked((uint)ctx->GetU32(2)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 80));
        }

        // Restores s1 to s4 and ra and pops the 96-byte frame; s0 was already reloaded inside the
        // branch.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));

        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
