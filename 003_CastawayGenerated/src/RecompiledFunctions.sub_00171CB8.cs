/*
 * Fills a run of 16-byte records at the address in $4 from one source record at $6, the run's
 * length arriving in $5. The source record holds two words, a start at offset 0 and an end at
 * offset 4. For each destination record the code passes the span's rounded byte length to
 * sub_003C0748 and writes the result into offsets 0, 4 and 8. It then passes that result, the
 * source start and the byte length to sub_00463750 and moves offset 4 forward by the length.
 * Registers $16 to $21 and $31 are kept in a 112-byte stack frame across both calls.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00171CB8(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports true, the function returns before touching the stack or
            // any register.
            if (RuntimeDispatcher.CheckEntry(0x00171CB8u, ctx, ram)) return;
            // Offsets 16 through 96 of this frame hold the six saved registers as 128-bit values,
            // and offset 0 holds the return address; all are restored at the end.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));     /* addiu $29, $29, -0x70 */
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(17));     /* sq $17, 0x50($29) */
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(18));     /* sq $18, 0x40($29) */
            // $17 walks the destination, $18 stays on the source record and $19 counts the
            // remaining records; they keep their values across the calls because they were saved
            // above.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));     /* addu $17, $4, $0 */
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(19));     /* sq $19, 0x30($29) */
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));     /* addu $18, $6, $0 */
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(16));     /* sq $16, 0x60($29) */
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));     /* addu $19, $5, $0 */
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(20));     /* sq $20, 0x20($29) */
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(21));     /* sq $21, 0x10($29) */
            // A count of zero skips the loop, so nothing is written and only the frame is unwound;
            // the compare is 64-bit, so nonzero upper bits also enter the loop.
            bool cond_0x171cfc = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));     /* sd $31, 0x0($29) */
            if (!cond_0x171cfc)
            {
                // Both registers hold 0x4B0000 for the whole loop, and the call arguments below
                // are offsets from it, giving 0x4AF840 in $5 and 0x4AF848 in $8.
                ctx->SetS32(21, 4915200);     /* lui $21, 0x4b */
                ctx->SetS32(20, 4915200);     /* lui $20, 0x4b */
                bool cond_0x171e6c;
                do
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)))));     /* lw $2, 0x4($18) */
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u)))));     /* lw $3, 0x0($18) */
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));     /* subu $2, $2, $3 */
                    // This arithmetic shift, followed by the left shift two lines on, rounds the
                    // span down to a multiple of four bytes: start 0x1000 and end 0x100E give 14,
                    // then 3, then 12 in $16.
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);     /* sra $2, $2, 2 */
                    // An empty span skips the call and leaves both the address and the length at
                    // zero.
                    bool cond_0x171d40 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, unchecked((int)(((uint)ctx->GetU32(2)) << 2)));     /* sll $16, $2, 2 */
                    if (!cond_0x171d40)
                    {
                        ctx->SetS32(5, ctx->GetS32(21) + -1984);     /* addiu $5, $21, -0x7c0 */
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));     /* addu $4, $16, $0 */
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));     /* or $6, $0, $0 */
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));     /* or $7, $0, $0 */
                        ctx->SetS32(8, ctx->GetS32(20) + -1976);     /* addiu $8, $20, -0x7b8 */
                        // The load into $9 sits in this jump's delay slot, so it is still done
                        // before sub_003C0748 runs.
                        ctx->SetU64(31, 0x00171d24u);     /* jal func_003C0748 */
                        ctx->SetS32(9, 209);     /* addiu $9, $0, 0xd1 */
                        sub_003C0748(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));     /* addu $3, $2, $0 */
                    }
                    else
                    {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));     /* or $3, $0, $0 */
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));     /* or $16, $0, $0 */
                    }
                    // Offset 8 gets the address plus the rounded length, for example 0x2000 + 12 =
                    // 0x200C, while offsets 0 and 4 both start at the address.
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));     /* addu $2, $3, $16 */
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 0u), ctx->GetU32(3));     /* sw $3, 0x0($17) */
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8u), ctx->GetU32(2));     /* sw $2, 0x8($17) */
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));     /* addu $4, $3, $0 */
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4u), ctx->GetU32(3));     /* sw $3, 0x4($17) */
                    // The count is decremented before the second call and tested after it.
                    ctx->SetS32(19, unchecked((int)(((uint)ctx->GetS32(19)) - ((uint)1))));     /* addiu $19, $19, -0x1 */
                    // Start and end are read again here, and this length is the unrounded
                    // difference, so an end 14 bytes past the start passes 14, not 12.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u)))));     /* lw $2, 0x0($18) */
                    ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u)))));     /* lw $16, 0x4($18) */
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));     /* addu $5, $2, $0 */
                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));     /* subu $16, $16, $2 */
                    ctx->SetU64(31, 0x00171d64u);     /* jal func_00463750 */
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));     /* addu $6, $16, $0 */
                    sub_00463750(ctx, ram);
                    // Offset 4 becomes the value sub_00463750 left in $2 plus that length.
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));     /* addu $2, $2, $16 */
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4u), ctx->GetU32(2));     /* sw $2, 0x4($17) */
                    cond_0x171e6c = ctx->GetU64(19) == ctx->GetU64(0);
                    // The destination advances one 16-byte record, while the same source record is
                    // read on every iteration.
                    ctx->SetS32(17, ctx->GetS32(17) + 16);     /* addiu $17, $17, 0x10 */
                } while (!cond_0x171e6c);
            }
            // Each register comes back from the slot it was saved to above.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));     /* lq $16, 0x60($29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));     /* lq $17, 0x50($29) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));     /* lq $18, 0x40($29) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));     /* lq $19, 0x30($29) */
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));     /* lq $20, 0x20($29) */
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));     /* lq $21, 0x10($29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));     /* ld $31, 0x0($29) */
            ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29)) - ((uint)((int)-112)))));     /* addiu $29, $29, 0x70 */
            // The restored return address goes to the dispatcher instead of being jumped to.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
