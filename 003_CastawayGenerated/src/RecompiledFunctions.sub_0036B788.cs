/*
 * Pops the top two object pointers from the stack structure passed in r4, combines them into one
 * result object in r19, and pushes that result back. The stack keeps its count at offset 0 and its
 * word array pointer at offset 8. The result is either a shared global pointer, a node reused from
 * a global free list, or a fresh node. In the last two cases, the node's word at offset 12 holds a
 * 0/1 outcome computed from the two operands. Each popped operand, and then the result, is passed
 * to a function reached through its own table with CallIndirect.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2 0x0036B788</summary>
    public static unsafe void sub_0036B788(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body is skipped
        // entirely, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0036B788u, ctx, ram)) return;
        // Register 29 is the guest stack pointer. The 144-byte frame holds r16 to r22 as 128-bit
        // values, r31 at offset 0 and f20's raw bits at 128, all restored in reverse before
        // returning.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(19));
        // r18 keeps the stack structure for the whole call, and r19 starts at 0, meaning no result
        // yet. Adding r0 (always zero) is a plain register copy.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetFpuBits(20));
        // Element addresses are base + index*4. With count=3 and base B, r3 = B+8 and r2 = B+12,
        // so the reads at -4 load r17 = [B+4] (second from top) and r16 = [B+8] (top).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
        ctx->SetS32(3, (int)(ctx->GetS32(2) + -1));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292U)));
        // r31 is set to the guest return address before every call so the callee's OnReturn
        // resumes correctly.
        ctx->SetU64(31, 3586016UL);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292U)));
        // r4 still holds the array pointer loaded from offset 8 when this call is made. Its result
        // in r2 is compared with 7 below.
        sub_003636D0(ctx, ram);
        ctx->SetS32(3, 7);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            // (word >> 4) & 1, flipped with ^1, gives 1 when bit 4 of the operand's first word is
            // clear. The global pointer is loaded if the top operand or, failing that, the second
            // operand has bit 4 clear.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1UL));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1UL));
            bool bne65f = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            bool loadShared = bne65f;
            if (!bne65f)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 4));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1UL));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1UL));
                bool beq6de = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                loadShared = !beq6de;
            }
            if (loadShared)
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294945772U)));
        }
        // A nonzero r19 means the shared pointer was taken, so the result object is built only
        // when it stayed 0.
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        }
        else
        {
            // An operand counts only if its first word has the top seven bits equal to 7 (word >>>
            // 25 == 7) and bit 4 set. For example, 0x0E000010 qualifies, while 0x0E000000 leaves
            // r4 = 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->SetS32(5, 7);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >> 25));
            bool bneKindFirst = !(ctx->GetU64(2) == ctx->GetU64(5));
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bneKindFirst)
            {
                ctx->SetS32(2, (int)((int)ctx->GetS32(3) >> 4));
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) & 1UL));
            }
            bool comparedTags = false;
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >> 25));
                bool bneKindSecond = !(ctx->GetU64(2) == ctx->GetU64(5));
                ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!bneKindSecond)
                {
                    ctx->SetS32(2, (int)((int)ctx->GetS32(3) >> 4));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) & 1UL));
                }
                bool beqKindSecond = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(7, 4849664);
                if (!beqKindSecond)
                {
                    // Both operands qualify, so the outcome is 1 exactly when their words at
                    // offset 12 are equal (xor < 1 means xor == 0). r16 is reloaded from a global
                    // word for the reuse check below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764U)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ ctx->GetU64(3)));
                    ctx->SetU64(17, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
                    comparedTags = true;
                }
            }
            // Reached when either operand did not qualify. Both operands go through sub_003A8808,
            // whose float result comes back in f0. The first result is kept in f20 because the
            // second call overwrites f0.
            if (!comparedTags)
            {
                ctx->SetU64(31, 3586244UL);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003A8808(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 3586256UL);
                ctx->SetFpuBits(20, (uint)ctx->GetFpuBits(0));
                sub_003A8808(ctx, ram);
                // f12 = |first - second| is the argument for sub_003583B8. Its r2 result and a
                // 64-bit global in r5 then feed sub_00357E58.
                ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                ctx->SetU64(31, 3586268UL);
                ctx->F[12] = Ps2Float.Abs(ctx->F[20]);
                sub_003583B8(ctx, ram);
                ctx->SetS32(1, 5111808);
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(1) + 4294962944U)));
                ctx->SetU64(31, 3586284UL);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00357E58(ctx, ram);
                ctx->SetS32(7, 4849664);
                ctx->SetS32(3, -1);
                // (-1 < r2) ^ 1 makes r17 = 1 exactly when sub_00357E58 returned a negative value,
                // and 0 otherwise.
                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764U)));
                ctx->SetU64(17, (ulong)ctx->GetU64(3) ^ 1UL);
            }
            // A nonzero global word names a node to reuse. Its offset-12 word becomes the new
            // global value, so the node is unlinked before its field is overwritten at the end.
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964U)));
                // Bit 2 is set on the node's first word, and the node is appended to a global
                // array with capacity at +0, count at +4 and storage at +8.
                ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4UL));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764U), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The array is full (count >= capacity), so the node is not recorded and bit 2
                    // is cleared again with mask -5, which is ~4.
                    ctx->SetS32(2, (int)-5);
                    ctx->SetU64(2, (ulong)ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(4) << 2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), ctx->GetU32(4));
                }
                // Both reuse paths store the 0/1 outcome in the node's offset-12 field and make
                // the node the result in r19.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(17));
                ctx->SetU64(19, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            }
            else
            {
                // With no node to reuse, sub_003AD6B8 is called with a global word and 16, and its
                // r2 result becomes the node. sub_003ACB48 then receives the node and 5 before
                // offset 12 gets the outcome and offset 8 gets a fixed table pointer.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3586420UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952U)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 5);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3586440UL);
                ctx->SetU64(19, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(17));
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + -32320));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(3));
            }
            // The count is reread because the calls above may have changed memory.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        }
        ctx->SetS32(22, 2);
        ctx->SetS32(17, 5111808);
        // The pop loop runs only when the count is at least 2. With fewer, the push below happens
        // without any popping.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
        bool bnere35 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(21, 5111808);
        if (!bnere35)
        {
            ctx->SetS32(16, 1);
            ctx->SetS32(20, 5111808);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
            bool bnee0f;
            do
            {
                // r16 = 1 addresses the top element (count - 1) and r16 = 2 the one below it. r16
                // is incremented before the call and the loop stops once it exceeds 2, so there
                // are exactly two passes.
                ctx->SetS32(5, (int)(ctx->GetS32(20) + -6224));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
                ctx->SetS32(6, (int)(ctx->GetS32(17) + -6424));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(16)));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8u)));
                // The operand's table at offset 8 supplies a signed 16-bit adjustment at +16,
                // added to the object pointer to form r4, and the function address at +20. r5, r6
                // and r7 (180) are the other arguments.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                uint ftid = (uint)ctx->GetU32(8);
                ctx->SetU64(31, 3586552UL);
                ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ftid, ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(16) ? 1 : 0));
                bnee0f = ctx->GetU64(2) == ctx->GetU64(0);
                // The count is reloaded after each call so the next index reflects whatever the
                // callee left in it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
            } while (bnee0f);
            // Both operands are dropped at once by lowering the stored count by 2 after the loop.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(2));
        }
        // The result in r19 is pushed at base + count*4 and the count is incremented. Nothing is
        // grown here, so the array must have room for one more element.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        ctx->SetS32(5, (int)(ctx->GetS32(21) + -6480));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
        ctx->SetS32(6, (int)(ctx->GetS32(17) + -6424));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(3) << 2));
        ctx->SetS32(7, 138);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(3));
        // The result is dispatched the same way as the operands, but through its table's +8
        // adjustment and +12 function address, with r7 set to 138.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
        uint tailFtid = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 3586632UL);
        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tailFtid, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        // The frame is released only after every saved register has been read back from it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
