/*
 * Three routines act on data in emulated PS2 RAM through a CpuContext register file, using the
 * MIPS conventions the code follows: arguments arrive in registers 4–8, a result leaves in
 * register 2, and register 29 is the stack pointer. Each routine starts with
 * RuntimeDispatcher.CheckEntry. It then builds a stack frame, saves registers 16–20 as 128-bit
 * values plus register 31, and on every path restores them before calling OnReturn. sub_001D3808
 * and sub_001D3B60 share a structure layout: a word at offset 20 counts entries, offset 24 heads a
 * list of spare nodes, and each node holds a signed halfword at offset 16. sub_001D3938 inserts a
 * 12-byte element into an array whose header holds start, end and limit words, and grows the array
 * when it is full.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are a0 (an output word slot), a1 (the structure), a2 (the address of a word
    /// holding a node address, called h below) and a3 (the address of a signed halfword k). It
    /// hands the work to sub_001D3630 or sub_001D3718 after comparing k with halfword keys at
    /// node+16, and returns a0 in register 2.
    /// </summary>
    public static void sub_001D3808(CpuContext* ctx, byte* ram)
    {
        // 1914888 is 0x1D3808, the address in this method's name. A true result returns before any
        // register or frame changes.
        if (RuntimeDispatcher.CheckEntry(1914888u, ctx, ram)) return;
        // The frame is 112 bytes, with s0–s3 saved at 96, 80, 64 and 48 and ra at 32. The epilogue
        // reads the same offsets, so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // The arguments are kept in saved registers (16 = a1, 17 = a3, 18 = a2, 19 = a0) because
        // the calls below reuse registers 4–8.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        // h equal to the word at a1+4 goes straight to the path at the code after this block.
        var bne_cond = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        if (bne_cond)
        {
            ctx->SetS32(2, unchecked(ctx->GetS32(16) + 4));
            // This compares h with the address a1+4 itself, not with a word loaded from it. A
            // match also falls to the later path.
            var bne_cond_2 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (bne_cond_2)
            {
                // lui $31, 0x001E
                ctx->SetU64(31, 1914960ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                // sub_0046BDF8 receives h in a0. The value it returns, p, is moved into v1 and
                // then saved at sp+0.
                sub_0046BDF8(ctx, ram);
                // addu $v1, $v0, $zero
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // h is reloaded from a2's word instead of being reused, because the call may have
                // changed register 6.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17))))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 16u)))));
                // This is a signed compare of h's key with k. For example, a key of -3 and k = 5
                // give 1.
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(4)) ? 1u : 0u);
                var bne_cond_3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                if (bne_cond_3)
                {
                    ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)))));
                    // When k is not below p's key, control goes to L_0, which calls sub_001D3718.
                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        goto L_0;
                    }
                    // If the word at h+0 is zero, L_1 calls sub_001D3630 with a2 = h and t0 = 0.
                    // Otherwise the call below passes a2 = p and t0 = 1.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                    var beq_cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    if (beq_cond_2) goto L_1;
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // lui $31, 0x001E
                    ctx->SetU64(31, 1915036ul);
                    ctx->SetS32(8, 1);
                    sub_001D3630(ctx, ram);
                    // The branch is always taken. The helper already got a0 as its first argument,
                    // so L_5 returns a0 without writing the output slot here.
                    var bne_cond_5 = 1 != 0;
                    // addu $v0, $s3, $zero
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if (bne_cond_5) goto L_5;
                }
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                L_0:
                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 16));
                // lui $31, 0x001E
                ctx->SetU64(31, 1915060ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001D3718(ctx, ram);
                var bne_cond_6 = 1 != 0;
                // The word sub_001D3718 left at sp+16 is copied to *a0 at L_4.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                if (bne_cond_6) goto L_4;
            }
        }
        // A zero word at a1+20 sends control to L_2, which calls sub_001D3718 with a2 = a3.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
        var beq_cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (beq_cond) goto L_2;
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetS32(3, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17))))));
        // This reads the key of the node whose address is at a1+4. If that key is below k
        // (signed), sub_001D3630 runs with that node and t0 = 0; otherwise control goes to L_3.
        ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 16u)))));
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            goto L_3;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        L_1:
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ;
        ctx->SetU64(31, 1915124ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001D3630(ctx, ram);
        {
            var f_cond = 1 != 0;
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (f_cond) goto L_5;
        }
        ;
        L_2:
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        L_3:
        // lui $31, 0x001E
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1915148ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001D3718(ctx, ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        // Both sub_001D3718 paths end here. The result word is stored into the caller's a0 slot,
        // and a0 is returned.
        L_4:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        // The epilogue restores s0–s3 and ra from the offsets saved at entry, then pops the
        // 112-byte frame.
        L_5:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// The routine inserts the 12-byte value at a2 before position a1 in the array whose header is
    /// at a0 (start at +0, end at +4, limit at +8).
    /// </summary>
    public static void sub_001D3938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1915192u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // If end differs from limit, one more slot fits in place. If they are equal, control goes
        // to the reallocation path.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        var bne_cond = ctx->GetU64(4) != ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (bne_cond)
        {
            // If the value lies in [pos, end), shifting moves it up one slot, so the copy is taken
            // from a2+12 instead. Example: pos 0x100, end 0x124 and a2 0x10C give a source of
            // 0x118.
            ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(16)) ? 1u : 0u);
            var beql_cond = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!beql_cond)
            {
                ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(4)) ? 1u : 0u);
                ctx->SetS32(5, unchecked(ctx->GetS32(18) + 12));
                // movz $a1, $s2, $v0
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(5, ctx->GetU64(18));
                }
            }
            // The last element, at end-12, is duplicated into end. The left/right pair at addr+7
            // and addr moves 8 bytes that need not be 8-byte aligned with a 12-byte stride, and
            // the word at +8 is copied separately.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 4294967291u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 4294967284u);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -12));
            var bne_cond_2 = ctx->GetU64(2) != ctx->GetU64(16);
            // The loop copies backward so no element is overwritten before it is read. With
            // elements at F-36, F-24 and F-12 and pos = F-36, it copies F-24 to F-12 and then F-36
            // to F-24.
            if (bne_cond_2)
            {
                bool bne_cond_3;
                do
                {
                    // addiu $v1, $v1, -0xc
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + -12));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -12));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                    bne_cond_3 = ctx->GetU64(2) != ctx->GetU64(16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(4));
                } while (bne_cond_3);
            }
            // The possibly adjusted source is written into the freed slot at pos, and then end
            // grows by 12.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
            // addiu $v0, $v0, 0xc
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 12));
            var b_cond = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
            if (b_cond) goto L_1;
        }
        // The element count is the byte span times 0xAAAAAAAB (whose product with 3 is 1 mod
        // 2^32), shifted right by 2. For a span of 36, the product is 12 and the shift gives 3.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(3, unchecked((int)0xAAAA0000u));
        ctx->SetU64(3, ctx->GetU64(3) | 43691ul);
        ctx->SetS32(20, 1);
        ctx->SetS32(2, unchecked(ctx->GetS32(4) - ctx->GetS32(2)));
        {
            var lhs = (long)ctx->GetS32(2);
            var rhs = (long)ctx->GetS32(3);
            var result = unchecked(lhs * rhs);
            ctx->LO = unchecked((ulong)(int)result);
            ctx->HI = unchecked((ulong)(int)(result >> 32));
            ctx->SetS32(2, unchecked((int)result));
        }
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetU64(2) << 1)));
        // The new capacity s4 is twice the count, or 1 when the array is empty. For example, 3
        // elements give 6.
        if (ctx->GetU64(2) != 0ul)
        {
            ctx->SetU64(20, ctx->GetU64(3));
        }
        var beq_cond_2 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(4, 12);
        if (!beq_cond_2)
        {
            // lui $5, 0x004B
            ctx->SetS32(5, 4915200);
            {
                // The byte size is s4 × 12, taken from LO into a0. A capacity of 6 needs 72 bytes.
                var lhs = (long)ctx->GetS32(20);
                var rhs = (long)ctx->GetS32(4);
                var result = unchecked(lhs * rhs);
                ctx->LO = unchecked((ulong)(int)result);
                ctx->HI = unchecked((ulong)(int)(result >> 32));
            }
            // lui $8, 0x004B
            ctx->SetS32(8, 4915200);
            // addiu $5, $5, 0x4a90
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 19088));
            ctx->SetS32(8, unchecked(ctx->GetS32(8) + 19096));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // mflo $4
            ctx->SetU64(4, ctx->LO);
            // lui $31, 0x001E
            ctx->SetU64(31, 1915472ul);
            ctx->SetS32(9, 209);
            // The returned register 2 becomes the new start, s3. Fixed words go in a1 and t0,
            // zeros in a2 and a3, and 209 in t1.
            sub_003C0748(ctx, ram);
            var beq_cond_3 = 1 != 0;
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            if (beq_cond_3) goto L_0;
        }
        // When s4 is zero, no call is made and the new start is zero.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        L_0:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        var beq_cond_4 = ctx->GetU64(3) == ctx->GetU64(16);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        if (!beq_cond_4)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool bne_cond_5;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(6));
                // addiu $v1, $v1, 0xc
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 12));
                bne_cond_5 = ctx->GetU64(3) != ctx->GetU64(4);
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 12));
            } while (bne_cond_5);
        }
        // The value at a2 is taken unadjusted, because the old buffer is not modified on this
        // path.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
        // The elements from pos to end follow the inserted one, and v0 ends as the new end.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        var bne_cond_6 = ctx->GetU64(5) != ctx->GetU64(3);
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 12));
        if (bne_cond_6)
        {
            bool bne_cond_7;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
                // addiu $a1, $a1, 0xc
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 12));
                bne_cond_7 = ctx->GetU64(5) != ctx->GetU64(3);
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 12));
            } while (bne_cond_7);
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u);
        var beq_cond_5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (!beq_cond_5)
        {
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 12));
            bool bne_cond_8;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u);
                bne_cond_8 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 12));
            } while (bne_cond_8);
        }
        // The old start goes to sub_003C0540 only when it is nonzero. Register 2 is then set to 12
        // again because the call may change it.
        var bne_cond_9 = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetS32(2, 12);
        if (bne_cond_9)
        {
            // lui $31, 0x001E
            ctx->SetU64(31, 1915688ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 12);
        }
        // The header is rewritten with end, then start, then limit = start + s4 × 12. For example,
        // start 0x2000 and s4 = 6 give 0x2048.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
        {
            var lhs = (long)ctx->GetS32(20);
            var rhs = (long)ctx->GetS32(2);
            var result = unchecked(lhs * rhs);
            ctx->LO = unchecked((ulong)(int)result);
            ctx->HI = unchecked((ulong)(int)(result >> 32));
            ctx->SetS32(3, unchecked((int)result));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
        ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(19)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        // Both the in-place and the reallocation paths restore s0–s4 and ra here.
        L_1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// The routine takes a node from the list at a1+24, copies 8 bytes from a3 into node+16, and
    /// passes the node to sub_0046B658. It then increments the word at a1+20, stores the node into
    /// *a0 and returns a0.
    /// </summary>
    public static void sub_001D3B60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1915744u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // a3 moves to t1 because register 7 is reused for the flag passed to sub_0046B658.
        ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A nonzero t0 forces the flag to 0, and then a2 = a1+4.
        var bne_cond = ctx->GetU64(8) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        if (!bne_cond)
        {
            ctx->SetS32(6, unchecked(ctx->GetS32(17) + 4));
            // When a2 equals the address a1+4, the flag stays 0.
            var beq_cond = ctx->GetU64(5) == ctx->GetU64(6);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (beq_cond)
            {
                goto L_0;
            }
            ctx->SetS32(2, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(9))))));
            ctx->SetS32(3, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 16u)))));
            // The flag is 1 only when the halfword at a3 is not less than the key at a2+16. For
            // example, k = 7 against 4 gives 1, and k = 2 gives 0.
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1u : 0u);
            var beq_cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 1);
            if (beq_cond_2)
            {
                goto L_0;
            }
        }
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, unchecked(ctx->GetS32(17) + 4));
        L_0:
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        var beq_cond_3 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!beq_cond_3)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            var b_cond = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(2));
            if (b_cond) goto L_1;
        }
        else
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        L_1:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(9));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
        // lui $31, 0x001E
        ctx->SetU64(31, 1915876ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The arguments are node, a2, a1+4 and the flag.
        sub_0046B658(ctx, ram);
        // The counter at a1+20 goes up by one. sub_001D3808 tests this same word for zero.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u)));
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));
        // The new node is written into the caller's slot, and register 2 already holds that slot
        // address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
