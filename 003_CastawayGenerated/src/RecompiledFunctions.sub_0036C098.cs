/*
 * Implements one emulated routine that works on guest registers in CpuContext and guest memory in
 * ram, taking in register 4 a structure whose word at +0 is an element count and whose word at +8
 * points to an array of object pointers. It reads the top two elements and may reuse an object
 * from a global slot. Otherwise it takes a result object from a global linked list or allocates
 * one through sub_003AD6B8 and sub_003ACB48, and stores a 0/1 flag in the object's word at +12.
 * Each of the two operands is handed to a function found through its own table. The routine then
 * pushes the result object and calls a function through the result's own table.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

/// <summary>
/// Statically recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from the routine at 0x0036c098.
    /// </summary>
    public static void sub_0036C098(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the routine returns at
        // once without touching the frame or any register.
        if (RuntimeDispatcher.CheckEntry(0x0036c098, ctx, ram)) return;

            // Register 29 serves as the stack pointer: a 144-byte frame holds registers 16 to 22
            // as 128-bit values, register 31 at offset 0 and FPU register 20 at +128, and the
            // epilogue restores all of them before returning.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -144));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(19));
            // Register 18 keeps the argument structure for the whole routine; register 19, cleared
            // next, holds the result object and stays 0 until one is chosen.
            ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112), ctx->GetVec(16));
            ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 128), ctx->GetFpuBits(20));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 8))));
            // Adding 4294967292 wraps to subtracting 4. With count 5 and array base A, register 17
            // reads A+12 (index 3) and register 16 reads A+16 (index 4), the top two elements.
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + -1));
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294967292))));
            // Register 31 is set before every direct or indirect call so that the callee sees the
            // address to return to.
            ctx->SetU64(31, 0x36c0f0);
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967292))));
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, 7);
            // The global at the 5439488 base is read into register 19 only when sub_003636D0
            // returns 7 in register 2 and at least one operand's first word has bit 4 clear; if
            // both have bit 4 set, register 19 stays 0.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 4));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) ^ 1));
                bool branch_taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (!branch_taken)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 4));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) ^ 1));
                    bool goto_method_3f8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5439488);
                    if (goto_method_3f8) goto LBB_3f8;
                }
                ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294945772))));
            }
            // A nonzero register 19 already names the result, so the code skips straight to the
            // pop-and-push tail.
            LBB_3f8:
            if (ctx->GetU64(19) != ctx->GetU64(0)) goto LBB_6f8;
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            ctx->SetS32(5, 7);
            // An operand qualifies for the fast path only when the top seven bits of its first
            // word equal 7 and bit 4 is set. For example, 0x0E000010 >>> 25 is 7 and bit 4 is 1,
            // so it qualifies, while 0x0E000000 does not.
            ctx->SetS32(2, unchecked((int)ctx->GetU32(3) >>> 25));
            bool continue_3a0 = ctx->GetU64(2) != ctx->GetU64(5);
            ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!continue_3a0)
            {
                ctx->SetS32(2, unchecked(ctx->GetS32(3) >> 4));
                ctx->SetU64(4, unchecked(ctx->GetU64(2) & 1));
            }
            bool goto_method_3c8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!goto_method_3c8)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)))));
                ctx->SetS32(2, unchecked((int)ctx->GetU32(3) >>> 25));
                bool continue_3c0 = ctx->GetU64(2) != ctx->GetU64(5);
                ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!continue_3c0)
                {
                    ctx->SetS32(2, unchecked(ctx->GetS32(3) >> 4));
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) & 1));
                }
                // When both operands qualify, register 20 becomes 1 if either word at +12 is
                // nonzero and stays 0 only when both are zero.
                bool continue_3d0 = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (continue_3d0)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12))));
                    bool branch_taken = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12))));
                    if (!branch_taken)
                    {
                        bool continue_3f8 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(7, 4849664);
                        if (continue_3f8) goto bb_3f8;
                    }
                    ctx->SetS32(20, 1);
                    ctx->SetS32(7, 4849664);
                bb_3f8:
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964764))));
                    bool continue_200 = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(3, 4849664);
                    if (!continue_200) goto LBB_200;
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294958964))));
                    // The object's first word gets bit 2 set. If the record at the 4849664 base
                    // has no room, the -5 mask (all bits but bit 2) clears it again at
                    // bb_clear_flag.
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) | 4));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964764), ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(6));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5)))));
                    // The record holds a limit at +0, a used count at +4 and an array at +8. The
                    // object is appended only while used is below limit. For example, with used 3
                    // and limit 8 it is stored at array+12 and used becomes 4.
                    ctx->SetU64(2, (uint)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    bool branch_taken_3b0 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, -5);
                    if (!branch_taken_3b0) goto bb_clear_flag;
                    // This condition is always true, so control always continues at LBB_3b0 with
                    // register 2 holding the record's array.
                    var continue_3b8 = 1 != 0;
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8))));
                    if (continue_3b8) goto LBB_3b0;
                }
                // This is reached only when the first operand qualifies and the second does not,
                // so both fall through to the general path with the first operand as the argument.
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 0x36c1e4);
            ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // The general path calls sub_003A8808 on each operand. Register 20 ends as 1 unless
            // both values in FPU register 0 compare equal to 0.0, which is the bit pattern of
            // register 0 moved into FPU register 1.
            sub_003A8808(ctx, ram);
            // The first result is copied to FPU register 20 because the second call returns its
            // value in FPU register 0 again.
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x36c1f0);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003A8808(ctx, ram);
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(20, 1);
            }
            else
            {
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                bool goto_fpu_checked = ctx->Cop1Condition;
                ctx->SetS32(7, 4849664);
                if (goto_fpu_checked) goto bb_fpu_checked;
                ctx->SetS32(20, 1);
            }
            ctx->SetS32(7, 4849664);
        bb_fpu_checked:
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964764))));
            bool goto_200 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (goto_200) goto LBB_200;
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294958964))));
            ctx->SetU64(6, unchecked(ctx->GetU64(2) | 4));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964764), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(6));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5)))));
            ctx->SetU64(2, (uint)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8))));
                goto LBB_3b0;
            }
            ctx->SetS32(2, -5);
        bb_clear_flag:
            ctx->SetU64(2, unchecked(ctx->GetU64(6) & ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(2));
            goto LBB_3b8;
        LBB_3b0:
            ctx->SetS32(3, unchecked((int)ctx->GetU32(4) << 2));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4), ctx->GetU32(4));
        LBB_3b8:
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12), ctx->GetU32(20));
            var branch_taken_6f8 = 1 != 0;
            ctx->SetU64(19, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (branch_taken_6f8) goto LBB_6f8;
        LBB_200:
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 0x36c294);
            // A fresh object is obtained from sub_003AD6B8 with register 4 loaded from a global
            // and register 5 set to 16. It is then passed to sub_003ACB48 with 5. Register 19
            // receives it before the call.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952))));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, 5);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x36c2a8);
            ctx->SetU64(19, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            // Only freshly allocated objects get their +8 word set to 5242880 - 32320; objects
            // taken from the list keep whatever +8 word they already had.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12), ctx->GetU32(20));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -32320));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8), ctx->GetU32(3));
        LBB_6f8:
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)))));
            ctx->SetS32(22, 2);
            ctx->SetS32(17, 5111808);
            // With fewer than 2 elements the loop is skipped and the count is left unchanged.
            // Otherwise the loop runs exactly twice, for offsets 1 and 2 below the count.
            ctx->SetU64(2, (uint)(ctx->GetS64(2) < 2 ? 1 : 0));
            bool branch_taken_74c = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, 5111808);
            if (!branch_taken_74c)
            {
                ctx->SetS32(16, 1);
                ctx->SetS32(20, 5111808);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)))));
            LBB_738:
                ctx->SetS32(5, unchecked(ctx->GetS32(20) + -6224));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 8))));
                ctx->SetS32(6, unchecked(ctx->GetS32(17) + -6424));
                // The count is reread from the structure on each pass. With count 5, the first
                // pass uses index 4 and the second uses index 3.
                ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(16)));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(9) + 8))));
                // The element's word at +8 points to a table. Its signed halfword at +16 is added
                // to the element pointer to form register 4, and its word at +20 is the call
                // target.
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16))));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20))));
                {
                    uint target = ctx->GetU32(8);
                    ctx->SetU64(31, 0x36c318);
                    ctx->SetS32(4, unchecked(ctx->GetS32(9) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                ctx->SetU64(2, (uint)(ctx->GetS64(22) < ctx->GetS64(16) ? 1 : 0));
                bool backedge_738 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)))));
                if (backedge_738) goto LBB_738;
                // After the two calls the count drops by 2. For example, 5 becomes 3.
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18)), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)))));
            ctx->SetS32(5, unchecked(ctx->GetS32(21) + -6480));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 8))));
            ctx->SetS32(6, unchecked(ctx->GetS32(17) + -6424));
            ctx->SetS32(2, unchecked((int)ctx->GetU32(3) << 2));
            ctx->SetS32(7, 138);
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
            // Pushes the result object at index count and stores count + 1. For example, with
            // count 3 it writes index 3 and the count becomes 4.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18)), ctx->GetU32(3));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 8))));
            // This uses the same dispatch pattern as the loop but with table offsets +8 and +12,
            // and with 138 in register 7.
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12))));
            {
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x36c368);
                ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 128)));
            // The frame is released only after every saved register has been reloaded from it.
            // OnReturn then receives the restored register 31 as the address to continue at.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
