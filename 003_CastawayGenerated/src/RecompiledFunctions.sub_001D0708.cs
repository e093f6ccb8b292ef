/*
 * Inserts one 108-byte element into a growable array. Register 4 points at a three-word descriptor
 * holding the begin pointer at offset 0, the end pointer at 4 and the limit pointer at 8. Register
 * 5 is the insert position and register 6 points at the value. When end differs from the limit, a
 * new element is built at end from the last one, the elements from the position upward are shifted
 * one slot from the back, the value is assigned into the position, and end grows by 108. Otherwise
 * sub_003C0748 returns a new buffer of twice the element count (one element when empty), and the
 * prefix, the value and the suffix are built into it. Each old element is then passed to a
 * function found through its offset-0 word, the old buffer goes to sub_003C0540, and the
 * descriptor is rewritten; building writes a constant at offset 0, while assignment keeps the
 * destination's own offset-0 word.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 0x001D0708</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void sub_001D0708(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the method
        // returns at once, before the stack pointer or any register has been changed, so that path
        // leaves nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x001D0708u, ctx, ram))
            return;
        // addiu $sp, $sp, 0xFF70  (SP -= 144)
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF70));

        // The prologue saves registers 16 to 21 as full 128-bit values at sp+128 down to sp+48 and
        // the return address as 64 bits at sp+32. The words at sp+0 and sp+16 stay free as scratch
        // for offset-0 words that element assignment must preserve. The epilogue reloads from
        // exactly these offsets, so the two lists have to change together.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->r[29] + 128), ctx->GetVec(16));
        // Register 17 must be stored before it receives the insert position further down; each
        // save here comes before that register is first overwritten, otherwise the caller's value
        // would be lost.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->r[29] + 112), ctx->GetVec(17));
        // Register 16 takes the value pointer (argument register 6) only after its old contents
        // have gone to sp+128, and it keeps that pointer for the rest of the method.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 18 is saved before it takes the descriptor pointer; it keeps that pointer
        // across sub_003C0748, the indirect calls and sub_003C0540, since it is reloaded only in
        // the epilogue.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->r[29] + 96), ctx->GetVec(18));
        // Register 19 is saved because the growth path keeps the new end pointer in it across the
        // per-element calls.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->r[29] + 80), ctx->GetVec(19));
        // Register 18 becomes the descriptor pointer; every later descriptor access reads or
        // writes offset 0, 4 or 8 through it, and register 4 is free for other use after this.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 20 is saved because the growth path keeps the new buffer's begin pointer in it,
        // zero when no buffer is requested.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->r[29] + 64), ctx->GetVec(20));
        // Register 21 is saved because the growth path keeps the new capacity in elements there,
        // used for both the buffer size and the final limit pointer.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->r[29] + 48), ctx->GetVec(21));
        // Only the low 64 bits of the return address are stored; the epilogue reloads them with
        // Read64 and hands the low 32 bits to RuntimeDispatcher.OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[29] + 32), ctx->r[31]);
        // lw $4, 4($18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18] + 4)));
        // lw $2, 8($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18] + 8)));
        // beq $4, $2, L_001d0ad4
        bool f = ctx->GetU64(4) == ctx->GetU64(2);
        // addu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Spare-capacity path, taken when end (register 4) differs from the limit (register 2).
        // The position is copied into register 17 before this test, so both paths find it there.
        // First a new element is built at end from the last element: offset 0 receives 0x004B0000
        // plus 0x7FE0, which equals the ori result because the low half is zero, and offsets 4 to
        // 107 are copied, offset 40 last.
        if (!f)
        {
        // sltu $2, $16, $17
        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
        // beq $2, $0, L_001d0894
        bool eA = ctx->GetU64(2) == ctx->GetU64(0);
        // addu $9, $16, $0
        ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
        // Taken when the value pointer is at or above the position. If it is also below end, the
        // element it points at moves up one slot during the shift, so register 9 is advanced by
        // 108 to follow it; otherwise movz puts it back. Example: position 0x1000, end 0x1144,
        // value 0x106C gives register 9 = 0x10D8. A value below the position keeps the unadjusted
        // pointer set before this test.
        if (eA)
        {
        // sltu $2, $16, $4
        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(4)) ? 1UL : 0UL);
        // addiu $9, $16, 0x6C
        ctx->SetS32(9, ctx->GetS32(16) + 108);
        // movz $9, $16, $2
        if (ctx->GetU64(2) == 0) ctx->SetU64(9, ctx->GetU64(16));
        }
        // lui $2, 0x4B
        ctx->SetS32(2, 4915200);
        // addiu $5, $4, 0xFF94
        ctx->SetS32(5, ctx->GetS32(4) + unchecked((int)0xFFFFFF94));
        // ori $2, $2, 0x7FE0
        ctx->SetS32(2, ctx->GetS32(2) + 32736);
        // addiu $7, $4, 0x50
        ctx->SetS32(7, ctx->GetS32(4) + 80);
        // sw $2, 0($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4]), (uint)(ctx->GetU32(2)));
        // addiu $8, $0, 1
        ctx->SetS32(8, unchecked((int)0x1));
        // addiu $6, $4, 0xFFE4
        ctx->SetS32(6, ctx->GetS32(4) + unchecked((int)0xFFFFFFE4));
        // addiu $11, $9, 0x60
        ctx->SetS32(11, ctx->GetS32(9) + 96);
        // lwc1 $f1, 4($5)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 4)));
        // addiu $10, $0, 0xFFFF
        ctx->SetS32(10, unchecked((int)0xFFFFFFFF));
        // swc1 $f1, 4($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 4), ctx->GetFpuBits(1));
        // lwc1 $f0, 8($5)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 8)));
        // swc1 $f0, 8($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 8), ctx->GetFpuBits(0));
        // lwc1 $f1, 0xc($5)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 12)));
        // swc1 $f1, 0xc($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 12), ctx->GetFpuBits(1));
        // lw $2, 0x10($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 16)));
        // sw $2, 0x10($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 16), ctx->GetU32(2));
        // lw $3, 0x14($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 20)));
        // sw $3, 0x14($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 20), ctx->GetU32(3));
        // lw $2, 0x18($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 24)));
        // sw $2, 0x18($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 24), ctx->GetU32(2));
        // lw $3, 0x1c($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 28)));
        // sw $3, 0x1c($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 28), ctx->GetU32(3));
        // lw $2, 0x20($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 32)));
        // sw $2, 0x20($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 32), ctx->GetU32(2));
        // lw $3, 0x24($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 36)));
        // sw $3, 0x24($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 36), ctx->GetU32(3));
        // lw $2, 0x2c($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 44)));
        // sw $2, 0x2c($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 44), ctx->GetU32(2));
        // lw $3, 0x30($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 48)));
        // sw $3, 0x30($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 48), ctx->GetU32(3));
        // lw $2, 0x34($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 52)));
        // sw $2, 0x34($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 52), ctx->GetU32(2));
        // lw $3, 0x38($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 56)));
        // sw $3, 0x38($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 56), ctx->GetU32(3));
        // lw $2, 0x3c($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 60)));
        // sw $2, 0x3c($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 60), ctx->GetU32(2));
        // lw $3, 0x40($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 64)));
        // sw $3, 0x40($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 64), ctx->GetU32(3));
        // lw $2, 0x44($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 68)));
        // sw $2, 0x44($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 68), ctx->GetU32(2));
        // lw $3, 0x48($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 72)));
        // sw $3, 0x48($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 72), ctx->GetU32(3));
        // lwc1 $f0, 0x4c($5)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 76)));
        // swc1 $f0, 0x4c($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 76), ctx->GetFpuBits(0));
        // Copies the words at offsets 80 and 84: register 6 starts at end-28, which is offset 80
        // of the last element, and register 7 at end+80. Register 8 starts at 1 and register 10
        // holds -1, so after one pass register 8 is 0 and the loop repeats, and after the second
        // it is -1 and the loop stops. The register 7 increment sits before the test so it runs on
        // every pass, the last one included.
        do
        {
            // lwc1 $f0, ($6)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->r[6])));
            // addiu $8, $8, -1
            ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFFFFFF));
            // addiu $6, $6, 4
            ctx->SetS32(6, ctx->GetS32(6) + 4);
            // swc1 $f0, ($7)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->r[7]), ctx->GetFpuBits(0));
            // bne $8, $10, L_001d0a88
        // addiu $7, $7, 4
        ctx->SetS32(7, ctx->GetS32(7) + 4);
        } while (ctx->GetU64(8) != ctx->GetU64(10));
        // lwc1 $f0, 0x58($5)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 88)));
        // swc1 $f0, 0x58($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 88), ctx->GetFpuBits(0));
        // lwc1 $f1, 0x5c($5)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 92)));
        // swc1 $f1, 0x5c($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 92), ctx->GetFpuBits(1));
        // lw $2, 0x60($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 96)));
        // sw $2, 0x60($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 96), ctx->GetU32(2));
        // lw $3, 0x64($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 100)));
        // sw $3, 0x64($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 100), ctx->GetU32(3));
        // lw $2, 0x68($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 104)));
        // sw $2, 0x68($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 104), ctx->GetU32(2));
        // lw $3, 0x28($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 40)));
        // sw $3, 0x28($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 40), ctx->GetU32(3));
        // lw $2, 4($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18] + 4)));
        // addiu $6, $2, 0xff94
        ctx->SetS32(6, ctx->GetS32(2) + unchecked((int)0xFFFFFF94));
        // beq $6, $17, L_001d0a38
        bool h = ctx->GetU64(6) == ctx->GetU64(17);
        // addu $7, $2, $0
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        // Runs unless the last element (end-108) is the one at the position. Register 7 starts at
        // end and register 6 at end-108; each pass first moves both down by 108, so the first copy
        // goes from end-216 into end-108. Walking backward means no source is overwritten before
        // it has been read.
        if (!h)
        {
            // The flag is taken from the source pointer before the store that restores the
            // destination's offset-0 word, so that store happens on every pass. The last copy is
            // the one whose source is the position, leaving the position slot ready for the value.
            bool l;
            // Each pass assigns the element at register 6 to the one at register 7. The
            // destination's offset-0 word is saved to sp+0, all 108 bytes are copied from the
            // source, and then the saved word is written back, so only offsets 4 to 107 change.
            do
            {
                // addiu $7, $7, 0xff94
                ctx->SetS32(7, ctx->GetS32(7) + unchecked((int)0xFFFFFF94));
                // addiu $6, $6, 0xFF94
                ctx->SetS32(6, ctx->GetS32(6) + unchecked((int)0xFFFFFF94));
                // lw $3, ($7)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->r[7])));
                // or $2, $6, $7
                ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(7));
                // addu $5, $7, $0
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                // addu $4, $6, $0
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                // andi $2, $2, 7
                ctx->SetU64(2, ctx->GetU64(2) & 0x7UL);
                // beq $2, $0, L_001d09b4
                bool i = ctx->GetU64(2) == ctx->GetU64(0);
                // sw $3, 0($29)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[29]), (uint)(ctx->GetU32(3)));
                // OR-ing the two addresses and masking with 7 gives zero only when both are 8-byte
                // aligned. When either is not, this path copies with ldl/ldr and sdl/sdr pairs,
                // which move eight bytes at any alignment.
                if (!i)
                {
                    // addiu $2, $6, 0x60
                    ctx->SetS32(2, ctx->GetS32(6) + 96);
                    // Register 2 holds source+96 as the stop address, so the 32-byte loop below
                    // runs exactly three times and leaves offsets 96 to 107 for the 8-byte and
                    // 4-byte tail after it.
                    bool j;
                    // Each pass loads four doublewords into registers 3, 8, 10 and 12 before
                    // storing any of them; source and destination are 108 bytes apart, so a
                    // 32-byte block never overlaps itself.
                    do
                    {
                        // ldl $3, 7($4)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->r[4] + 7));
                        // ldr $3, ($4)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)ctx->r[4]));
                        // ldl $8, 0xf($4)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)ctx->r[4] + 15));
                        // ldr $8, 8($4)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((int)ctx->r[4] + 8));
                        // ldl $10, 0x17($4)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)((int)ctx->r[4] + 23));
                        // ldr $10, 0x10($4)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)((int)ctx->r[4] + 16));
                        // ldl $12, 0x1f($4)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)((int)ctx->r[4] + 31));
                        // ldr $12, 0x18($4)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)((int)ctx->r[4] + 24));
                        // sdl $3, 7($5)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->r[5] + 7));
                        // sdr $3, ($5)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)ctx->r[5]));
                        // sdl $8, 0xf($5)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)ctx->r[5] + 15));
                        // sdr $8, 8($5)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((int)ctx->r[5] + 8));
                        // sdl $10, 0x17($5)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)((int)ctx->r[5] + 23));
                        // sdr $10, 0x10($5)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)((int)ctx->r[5] + 16));
                        // sdl $12, 0x1f($5)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)((int)ctx->r[5] + 31));
                        // sdr $12, 0x18($5)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)((int)ctx->r[5] + 24));
                        // addiu $4, $4, 0x20
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                        // The test reads register 4 after its increment but before register 5
                        // advances. With source S the passes end at S+32, S+64 and S+96, and only
                        // S+96 equals register 2, which keeps both pointers 96 bytes into their
                        // elements.
                        j = ctx->GetU64(4) != ctx->GetU64(2);
                        // addiu $5, $5, 0x20
                        ctx->SetS32(5, ctx->GetS32(5) + 32);
                        
                    } while (j);
                }
                else
                {
                    // addiu $2, $6, 0x60
                    ctx->SetS32(2, ctx->GetS32(6) + 96);
                    // The aligned path has the same stop address and pass count as the unaligned
                    // one, using plain 64-bit Read64 and Write64.
                    bool k;
                    // Each pass moves 32 bytes through registers 3, 8, 10 and 12, all four loads
                    // before the four stores.
                    do
                    {
                        // ld $3, ($4)
                        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)(ctx->r[4])));
                        // ld $8, 8($4)
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->r[4] + 8)));
                        // ld $10, 0x10($4)
                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->r[4] + 16)));
                        // ld $12, 0x18($4)
                        ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->r[4] + 24)));
                        // sd $3, ($5)
                        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[5]), ctx->GetU64(3));
                        // sd $8, 8($5)
                        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[5] + 8), ctx->GetU64(8));
                        // sd $10, 0x10($5)
                        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[5] + 16), ctx->GetU64(10));
                        // sd $12, 0x18($5)
                        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[5] + 24), ctx->GetU64(12));
                        // addiu $4, $4, 0x20
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                        // As in the unaligned loop, the test comes before the destination
                        // increment, so registers 4 and 5 finish at offset 96 of their elements,
                        // where the shared tail copy continues.
                        k = ctx->GetU64(4) != ctx->GetU64(2);
                        // addiu $5, $5, 0x20
                        ctx->SetS32(5, ctx->GetS32(5) + 32);
                        
                    } while (k);
                }
                // ldl $2, 7($4)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->r[4] + 7));
                // ldr $2, ($4)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->r[4]));
                // lw $3, 8($4)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 8)));
                // sdl $2, 7($5)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->r[5] + 7));
                // sdr $2, ($5)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->r[5]));
                // sw $3, 8($5)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 8), (uint)(ctx->GetU32(3)));
                // lw $2, 0($29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[29])));
                // bne $6, $17, L_001d09b0
                l = ctx->GetU64(6) != ctx->GetU64(17);
            // sw $2, 0($7)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->r[7]), (uint)(ctx->GetU32(2)));
            } while (l);
        }
        // addu $4, $9, $0
        ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
        // lw $3, ($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->r[17])));
        // or $2, $4, $17
        ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(17));
        // addu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // andi $2, $2, 7
        ctx->SetU64(2, ctx->GetU64(2) & 0x7UL);
        // beq $2, $0, L_001d0a10
        bool m = ctx->GetU64(2) == ctx->GetU64(0);
        // sw $3, 0x10($29)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[29] + 16), (uint)(ctx->GetU32(3)));
        // Assigns the value into the position: register 4 is the value pointer adjusted earlier
        // (register 9), register 5 is the position, and the position's offset-0 word is parked at
        // sp+16 so it can be written back afterwards. The same alignment test as in the shift
        // chooses the copy style.
        if (!m)
        {
            // The stop address is register 11, set to register 9 plus 96 before the tail element
            // was built; nothing since has written registers 9 or 11, so it still marks offset 96
            // of the value.
            bool n;
            // Unaligned copy of 32 bytes per pass, using registers 12, 2, 3 and 6 as data.
            do
            {
                // ldl $12, 7($4)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)((int)ctx->r[4] + 7));
                // ldr $12, ($4)
                Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)((int)ctx->r[4]));
                // ldl $2, 0xf($4)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->r[4] + 15));
                // ldr $2, 8($4)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->r[4] + 8));
                // ldl $3, 0x17($4)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->r[4] + 23));
                // ldr $3, 0x10($4)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)ctx->r[4] + 16));
                // ldl $6, 0x1f($4)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)ctx->r[4] + 31));
                // ldr $6, 0x18($4)
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)ctx->r[4] + 24));
                // sdl $12, 7($5)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)((int)ctx->r[5] + 7));
                // sdr $12, ($5)
                Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)((int)ctx->r[5]));
                // sdl $2, 0xf($5)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->r[5] + 15));
                // sdr $2, 8($5)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->r[5] + 8));
                // sdl $3, 0x17($5)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->r[5] + 23));
                // sdr $3, 0x10($5)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)ctx->r[5] + 16));
                // sdl $6, 0x1f($5)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)ctx->r[5] + 31));
                // sdr $6, 0x18($5)
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)ctx->r[5] + 24));
                // addiu $4, $4, 0x20
                ctx->SetS32(4, ctx->GetS32(4) + 32);
                // The test comes before register 5 advances, so three passes move 96 bytes.
                // Register 3 is then reloaded from sp+16 because this loop used register 3 for
                // data and overwrote the offset-0 word read before it.
                n = ctx->GetU64(4) != ctx->GetU64(11);
                // addiu $5, $5, 0x20
            ctx->SetS32(5, ctx->GetS32(5) + 32);
            } while (n);
            // lw $3, 0x10($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[29] + 16)));
        }
        else
        {
        // Aligned case: both the value and the position are 8-byte aligned, so plain doubleword
        // loads into registers 7, 8, 10 and 12 are used.
        bool p;
        // Same three-pass, 96-byte layout as the unaligned loop; the 8-byte and 4-byte tail that
        // follows is shared by both paths.
        do
        {
            // ld $7, ($4)
            ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, (uint)(ctx->r[4])));
            // ld $8, 8($4)
            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->r[4] + 8)));
            // ld $10, 0x10($4)
            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->r[4] + 16)));
            // ld $12, 0x18($4)
            ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->r[4] + 24)));
            // sd $7, ($5)
            Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[5]), ctx->GetU64(7));
            // sd $8, 8($5)
            Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[5] + 8), ctx->GetU64(8));
            // sd $10, 0x10($5)
            Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[5] + 16), ctx->GetU64(10));
            // sd $12, 0x18($5)
            Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->r[5] + 24), ctx->GetU64(12));
            // addiu $4, $4, 0x20
            ctx->SetS32(4, ctx->GetS32(4) + 32);
            // The stop test against register 11 again precedes the destination increment, keeping
            // registers 4 and 5 in step for the tail.
            p = ctx->GetU64(4) != ctx->GetU64(11);
            // addiu $5, $5, 0x20
            ctx->SetS32(5, ctx->GetS32(5) + 32);
            
        } while (p);
        // lw $3, 0x10($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[29] + 16)));
        }
        // ldl $2, 7($4)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->r[4] + 7));
        // ldr $2, ($4)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->r[4]));
        // lw $6, 8($4)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 8)));
        // sdl $2, 7($5)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->r[5] + 7));
        // sdr $2, ($5)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->r[5]));
        // sw $6, 8($5)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 8), (uint)(ctx->GetU32(6)));
        // sw $3, ($17)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->r[17]), (uint)(ctx->GetU32(3)));
        // lw $2, 4($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18] + 4)));
        // addiu $2, $2, 0x6c
        ctx->SetS32(2, ctx->GetS32(2) + 108);
        // b L_001d0ada
        // sw $2, 4($18)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[18] + 4), (uint)(ctx->GetU32(2)));
        }
        else
        {
        // lw $2, ($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18])));
        // lui $3, 0x684B
        ctx->SetS32(3, 1749745664);
        // ori $3, $3, 0xDA13
        ctx->SetU64(3, ctx->GetU64(3) | 55827UL);
        // addiu $21, $0, 1
        ctx->SetS32(21, unchecked((int)0x1));
        // subu $2, $4, $2
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
        // mult $2, $3
        long b = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        // The product is split into its sign-extended low and high 32-bit halves in LO and HI.
        // 0x684BDA13 times 27 equals 11·2^32+1, so for a byte span of 108·n = 4·27·n the low 32
        // bits are 4n, and the arithmetic shift by 2 gives n. Example: three elements span 324
        // bytes, LO becomes 12 and register 2 becomes 3.
        ctx->LO = (ulong)(int)b;
        // HI receives the upper half as the multiply defines it, though only LO is read here.
        ctx->HI = (ulong)(int)(b >> 32);
        // mflo $2
        ctx->SetS32(2, (int)ctx->LO);
        // sra $2, $2, 2
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // sll $3, $2, 1
        ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
        // movn $21, $3, $2
        if (ctx->GetU64(2) != 0UL) ctx->SetU64(21, ctx->GetU64(3));
        // beq $21, $0, L_001d08ec
        bool r = ctx->GetU64(21) == ctx->GetU64(0);
        // addiu $4, $0, 0x6C
        ctx->SetS32(4, unchecked((int)0x6C));
        // Register 21, the new capacity, is 1 when the array is empty (movn leaves the preset 1)
        // and twice the element count otherwise, so 3 elements give 6. Only a zero result skips
        // the call and leaves register 20, the new begin pointer, at zero.
        if (!r)
        {
        // lui $5, 0x4B
        ctx->SetS32(5, 4915200);
        // mult $21, $4
        long c = (long)ctx->GetS32(21) * (long)ctx->GetS32(4);
        // LO holds capacity times 108 in its low 32 bits, 648 bytes for a capacity of 6; mflo
        // moves it into register 4 just before sub_003C0748 is called.
        ctx->LO = (ulong)(int)c;
        // The upper half is stored alongside LO as the multiply defines it; only LO feeds the
        // call.
        ctx->HI = (ulong)(int)(c >> 32);
        // lui $8, 0x4B
        ctx->SetS32(8, 4915200);
        // addiu $5, $5, 0x4A90
        ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0x4A90));
        // addiu $8, $8, 0x4A98
        ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0x4A98));
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // mflo $4
        ctx->SetU64(4, ctx->LO);
        // la $31, 0x001D0A58
        ctx->SetU64(31, 0x001D0A58UL);
        // addiu $9, $0, 0xD1
        ctx->SetS32(9, unchecked((int)0xD1));
        // bal func_003C0748  (has delay slot)
        sub_003C0748(ctx, ram);
        // daddu $20, $2, $0
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
        // daddu $20, $0, $0
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // lw $4, ($18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18])));
        // daddu $5, $20, $0
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // lui $13, 0x4B
        ctx->SetS32(13, 4915200);
        // beq $4, $17, L_001d097c
        bool t = ctx->GetU64(4) == ctx->GetU64(17);
        // addiu $11, $16, 0x50
        ctx->SetS32(11, ctx->GetS32(16) + 80);
        // When begin differs from the position, each old element from begin up to, but not
        // including, the position is built into the new buffer in order. When they are equal
        // nothing is copied, and register 5 still points at the start of the new buffer, which is
        // where the new value goes. Register 11 was set to value+80 for the value's two-word copy
        // later.
        if (!t)
        {
        // ori $12, $13, 0x7FE0
        ctx->SetS32(12, ctx->GetS32(13) + 32736);
        // addiu $9, $0, 0xFFFF
        ctx->SetS32(9, unchecked((int)0xFFFFFFFF));
        // daddu $10, $17, $0
        ctx->SetU64(10, ctx->GetU64(17) + ctx->GetU64(0));
        // Register 9 is -1 as the sentinel of the inner two-word loop, and register 10 holds the
        // position as the stop address for the outer loop.
        bool v;
        // Each pass builds one element: offset 0 receives the constant in register 12, offsets 4
        // to 107 are copied from the old element, and both pointers then advance by 108 until the
        // source reaches the position.
        do
        {
            // sw $12, ($5)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->r[5]), (uint)(ctx->GetU32(12)));
            // addiu $7, $5, 0x50
            ctx->SetS32(7, ctx->GetS32(5) + 80);
            // addiu $8, $0, 1
            ctx->SetS32(8, unchecked((int)0x1));
            // addiu $6, $4, 0x50
            ctx->SetS32(6, ctx->GetS32(4) + 80);
            // lwc1 $f0, 4($4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 4)));
            // swc1 $f0, 4($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 4), ctx->GetFpuBits(0));
            // lwc1 $f1, 8($4)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 8)));
            // swc1 $f1, 8($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 8), ctx->GetFpuBits(1));
            // lwc1 $f0, 0xc($4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 12)));
            // swc1 $f0, 0xc($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 12), ctx->GetFpuBits(0));
            // lw $2, 0x10($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 16)));
            // sw $2, 0x10($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 16), ctx->GetU32(2));
            // lw $3, 0x14($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 20)));
            // sw $3, 0x14($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 20), ctx->GetU32(3));
            // lw $2, 0x18($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 24)));
            // sw $2, 0x18($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 24), ctx->GetU32(2));
            // lw $3, 0x1c($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 28)));
            // sw $3, 0x1c($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 28), ctx->GetU32(3));
            // lw $2, 0x20($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 32)));
            // sw $2, 0x20($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 32), ctx->GetU32(2));
            // lw $3, 0x24($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 36)));
            // sw $3, 0x24($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 36), ctx->GetU32(3));
            // lw $2, 0x2c($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 44)));
            // sw $2, 0x2c($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 44), ctx->GetU32(2));
            // lw $3, 0x30($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 48)));
            // sw $3, 0x30($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 48), ctx->GetU32(3));
            // lw $2, 0x34($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 52)));
            // sw $2, 0x34($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 52), ctx->GetU32(2));
            // lw $3, 0x38($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 56)));
            // sw $3, 0x38($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 56), ctx->GetU32(3));
            // lw $2, 0x3c($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 60)));
            // sw $2, 0x3c($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 60), ctx->GetU32(2));
            // lw $3, 0x40($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 64)));
            // sw $3, 0x40($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 64), ctx->GetU32(3));
            // lw $2, 0x44($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 68)));
            // sw $2, 0x44($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 68), ctx->GetU32(2));
            // lw $3, 0x48($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 72)));
            // sw $3, 0x48($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 72), ctx->GetU32(3));
            // lwc1 $f0, 0x4c($4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 76)));
            // swc1 $f0, 0x4c($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 76), ctx->GetFpuBits(0));
            // Copies offsets 80 and 84, with register 8 reset to 1 for each element so that the
            // loop runs twice before it reaches the -1 held in register 9.
            do
            {
                // lwc1 $f0, ($6)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->r[6])));
                // addiu $8, $8, -1
                ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFFFFFF));
                // addiu $6, $6, 4
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                // swc1 $f0, ($7)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->r[7]), ctx->GetFpuBits(0));
                // bne $8, $9, L_001d0964
            // addiu $7, $7, 4
            ctx->SetS32(7, ctx->GetS32(7) + 4);
            } while (ctx->GetU64(8) != ctx->GetU64(9));
            // lwc1 $f0, 0x58($4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 88)));
            // swc1 $f0, 0x58($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 88), ctx->GetFpuBits(0));
            // lwc1 $f1, 0x5c($4)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 92)));
            // swc1 $f1, 0x5c($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 92), ctx->GetFpuBits(1));
            // lw $2, 0x60($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 96)));
            // sw $2, 0x60($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 96), ctx->GetU32(2));
            // lw $3, 0x64($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 100)));
            // sw $3, 0x64($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 100), ctx->GetU32(3));
            // lw $2, 0x68($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 104)));
            // sw $2, 0x68($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 104), ctx->GetU32(2));
            // lw $3, 0x28($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[4] + 40)));
            // addiu $4, $4, 0x6c
            ctx->SetS32(4, ctx->GetS32(4) + 108);
            // sw $3, 0x28($5)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[5] + 40), ctx->GetU32(3));
            // bne $4, $10, L_001d0954
            v = ctx->GetU64(4) != ctx->GetU64(10);
            // addiu $5, $5, 0x6c
            ctx->SetS32(5, ctx->GetS32(5) + 108);
        } while (v);
        }
        // daddu $9, $5, $0
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        // addiu $3, $13, 0x7FE0
        ctx->SetS32(3, ctx->GetS32(13) + 32736);
        // daddu $2, $9, $0
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        // daddu $7, $9, $0
        ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
        // sw $3, ($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2]), (uint)(ctx->GetU32(3)));
        // addiu $6, $2, 0x50
        ctx->SetS32(6, ctx->GetS32(2) + 80);
        // daddu $5, $11, $0
        ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
        // addiu $8, $0, 1
        ctx->SetS32(8, unchecked((int)0x1));
        // lwc1 $f1, 4($16)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 4)));
        // addiu $10, $0, 0xFFFF
        ctx->SetS32(10, unchecked((int)0xFFFFFFFF));
        // swc1 $f1, 4($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 4), ctx->GetFpuBits(1));
        // lwc1 $f0, 8($16)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 8)));
        // swc1 $f0, 8($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 8), ctx->GetFpuBits(0));
        // lwc1 $f1, 0xc($16)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 12)));
        // swc1 $f1, 0xc($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 12), ctx->GetFpuBits(1));
        // lw $3, 0x10($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 16)));
        // sw $3, 0x10($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 16), ctx->GetU32(3));
        // lw $4, 0x14($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 20)));
        // sw $4, 0x14($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 20), ctx->GetU32(4));
        // lw $3, 0x18($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 24)));
        // sw $3, 0x18($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 24), ctx->GetU32(3));
        // lw $4, 0x1c($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 28)));
        // sw $4, 0x1c($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 28), ctx->GetU32(4));
        // lw $3, 0x20($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 32)));
        // sw $3, 0x20($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 32), ctx->GetU32(3));
        // lw $4, 0x24($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 36)));
        // sw $4, 0x24($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 36), ctx->GetU32(4));
        // lw $3, 0x2c($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 44)));
        // sw $3, 0x2c($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 44), ctx->GetU32(3));
        // lw $4, 0x30($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 48)));
        // sw $4, 0x30($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 48), ctx->GetU32(4));
        // lw $3, 0x34($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 52)));
        // sw $3, 0x34($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 52), ctx->GetU32(3));
        // lw $4, 0x38($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 56)));
        // sw $4, 0x38($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 56), ctx->GetU32(4));
        // lw $3, 0x3c($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 60)));
        // sw $3, 0x3c($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 60), ctx->GetU32(3));
        // lw $4, 0x40($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 64)));
        // sw $4, 0x40($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 64), ctx->GetU32(4));
        // lw $3, 0x44($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 68)));
        // sw $3, 0x44($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 68), ctx->GetU32(3));
        // lw $4, 0x48($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 72)));
        // sw $4, 0x48($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 72), ctx->GetU32(4));
        // lwc1 $f0, 0x4c($16)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 76)));
        // swc1 $f0, 0x4c($2)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[2] + 76), ctx->GetFpuBits(0));
        // Builds the new element in register 9, the slot right after the copied prefix, from the
        // value pointer in register 16. The unadjusted pointer is correct here because the old
        // buffer has not been changed. Register 7 keeps the slot address for the fields copied
        // after the loop, and register 5 walks from value+80.
        bool w;
        // Two passes copy offsets 80 and 84, ending when register 8 reaches the -1 held in
        // register 10.
        do
        {
            // lwc1 $f0, ($5)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->r[5])));
            // addiu $8, $8, -1
            ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFFFFFF));
            // addiu $5, $5, 4
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            // swc1 $f0, ($6)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->r[6]), ctx->GetFpuBits(0));
            // bne $8, $10, L_001d09dc
            w = ctx->GetU64(8) != ctx->GetU64(10);
        // addiu $6, $6, 4
        ctx->SetS32(6, ctx->GetS32(6) + 4);
        } while (w);
        // lwc1 $f1, 0x58($16)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 88)));
        // daddu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // swc1 $f1, 0x58($7)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[7] + 88), ctx->GetFpuBits(1));
        // lwc1 $f0, 0x5c($16)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 92)));
        // swc1 $f0, 0x5c($7)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[7] + 92), ctx->GetFpuBits(0));
        // lw $2, 0x60($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 96)));
        // sw $2, 0x60($7)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[7] + 96), ctx->GetU32(2));
        // lw $3, 0x64($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 100)));
        // sw $3, 0x64($7)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[7] + 100), ctx->GetU32(3));
        // lw $2, 0x68($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 104)));
        // sw $2, 0x68($7)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[7] + 104), ctx->GetU32(2));
        // lw $3, 0x28($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16] + 40)));
        // sw $3, 0x28($7)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[7] + 40), ctx->GetU32(3));
        // lw $3, 4($18)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18] + 4)));
        // beq $5, $3, L_001d0ac4
        bool x = ctx->GetU64(5) == ctx->GetU64(3);
        // addiu $4, $9, 0x6c
        ctx->SetS32(4, ctx->GetS32(9) + 108);
        // End is read again from the descriptor. If the position differs from end, every old
        // element from the position up to end is built after the new one, starting at the new slot
        // plus 108 in register 4, with the old end in register 10 as the stop address. If they are
        // equal, register 4 is already the new end.
        if (!x)
        {
        // lui $2, 0x4B
        ctx->SetS32(2, 4915200);
        // daddu $10, $3, $0
        ctx->SetU64(10, ctx->GetU64(3) + ctx->GetU64(0));
        // addiu $11, $2, 0x7FE0
        ctx->SetS32(11, ctx->GetS32(2) + 32736);
        // addiu $9, $0, 0xFFFF
        ctx->SetS32(9, unchecked((int)0xFFFFFFFF));
        // Register 11 holds the same offset-0 constant used for the prefix, and register 9 is
        // again the -1 sentinel for the inner loop.
        bool z;
        // Builds each suffix element the same way as the prefix: the constant at offset 0, offsets
        // 4 to 107 copied, and both pointers advanced by 108 after offset 40 has been written.
        do
        {
            // sw $11, ($4)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->r[4]), (uint)(ctx->GetU32(11)));
            // addiu $7, $4, 0x50
            ctx->SetS32(7, ctx->GetS32(4) + 80);
            // addiu $8, $0, 1
            ctx->SetS32(8, unchecked((int)0x1));
            // addiu $6, $5, 0x50
            ctx->SetS32(6, ctx->GetS32(5) + 80);
            // lwc1 $f0, 4($5)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 4)));
            // swc1 $f0, 4($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 4), ctx->GetFpuBits(0));
            // lwc1 $f1, 8($5)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 8)));
            // swc1 $f1, 8($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 8), ctx->GetFpuBits(1));
            // lwc1 $f0, 0xc($5)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 12)));
            // swc1 $f0, 0xc($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 12), ctx->GetFpuBits(0));
            // lw $2, 0x10($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 16)));
            // sw $2, 0x10($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 16), ctx->GetU32(2));
            // lw $3, 0x14($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 20)));
            // sw $3, 0x14($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 20), ctx->GetU32(3));
            // lw $2, 0x18($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 24)));
            // sw $2, 0x18($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 24), ctx->GetU32(2));
            // lw $3, 0x1c($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 28)));
            // sw $3, 0x1c($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 28), ctx->GetU32(3));
            // lw $2, 0x20($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 32)));
            // sw $2, 0x20($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 32), ctx->GetU32(2));
            // lw $3, 0x24($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 36)));
            // sw $3, 0x24($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 36), ctx->GetU32(3));
            // lw $2, 0x2c($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 44)));
            // sw $2, 0x2c($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 44), ctx->GetU32(2));
            // lw $3, 0x30($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 48)));
            // sw $3, 0x30($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 48), ctx->GetU32(3));
            // lw $2, 0x34($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 52)));
            // sw $2, 0x34($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 52), ctx->GetU32(2));
            // lw $3, 0x38($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 56)));
            // sw $3, 0x38($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 56), ctx->GetU32(3));
            // lw $2, 0x3c($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 60)));
            // sw $2, 0x3c($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 60), ctx->GetU32(2));
            // lw $3, 0x40($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 64)));
            // sw $3, 0x40($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 64), ctx->GetU32(3));
            // lw $2, 0x44($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 68)));
            // sw $2, 0x44($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 68), ctx->GetU32(2));
            // lw $3, 0x48($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 72)));
            // sw $3, 0x48($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 72), ctx->GetU32(3));
            // lwc1 $f0, 0x4c($5)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 76)));
            // swc1 $f0, 0x4c($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 76), ctx->GetFpuBits(0));
            // Register 8 is reset to 1 for every suffix element, so each copy of offsets 80 and 84
            // takes two passes.
            bool y;
            // The loop ends when register 8 equals the -1 in register 9, after the words at
            // offsets 80 and 84 have been moved.
            do
            {
                // lwc1 $f0, ($6)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->r[6])));
                // addiu $8, $8, -1
                ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFFFFFF));
                // addiu $6, $6, 4
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                // swc1 $f0, ($7)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->r[7]), ctx->GetFpuBits(0));
                // bne $8, $9, L_001d0a30
                y = ctx->GetU64(8) != ctx->GetU64(9);
            // addiu $7, $7, 4
            ctx->SetS32(7, ctx->GetS32(7) + 4);
            } while (y);
            // lwc1 $f0, 0x58($5)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 88)));
            // swc1 $f0, 0x58($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 88), ctx->GetFpuBits(0));
            // lwc1 $f1, 0x5c($5)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 92)));
            // swc1 $f1, 0x5c($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 92), ctx->GetFpuBits(1));
            // lw $2, 0x60($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 96)));
            // sw $2, 0x60($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 96), ctx->GetU32(2));
            // lw $3, 0x64($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 100)));
            // sw $3, 0x64($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 100), ctx->GetU32(3));
            // lw $2, 0x68($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 104)));
            // sw $2, 0x68($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 104), ctx->GetU32(2));
            // lw $3, 0x28($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[5] + 40)));
            // addiu $5, $5, 0x6c
            ctx->SetS32(5, ctx->GetS32(5) + 108);
            // sw $3, 0x28($4)
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[4] + 40), ctx->GetU32(3));
            // bne $5, $10, L_001d09c4
            z = ctx->GetU64(5) != ctx->GetU64(10);
            // addiu $4, $4, 0x6c
            ctx->SetS32(4, ctx->GetS32(4) + 108);
        } while (z);
        }
        // lw $16, ($18)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18])));
        // lw $17, 4($18)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18] + 4)));
        // sltu $2, $16, $17
        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
        // addu $19, $4, $0
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // beq $2, $0, L_001d0b1c
        bool aa = ctx->GetU64(2) == ctx->GetU64(0);
        // The old begin in register 16 and the old end in register 17 bound the walk, and register
        // 19 holds the new end. No call is made when begin is not below end, which covers an empty
        // array.
        if (!aa)
        {
        // lw $2, ($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16])));
        // For each old element, its offset-0 word is read as a table pointer. The signed 16-bit
        // value at table+8 is added to the element address to form the argument in register 4,
        // register 5 is set to 2, and the word at table+12 becomes the call target. Elements are
        // visited upward, 108 bytes apart.
        do
        {
            // addiu $5, $0, 2
            ctx->SetS32(5, unchecked((int)0x2));
            // lh $4, 8($2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->r[2] + 8)));
            // lw $3, 0xc($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[2] + 12)));
            // la $31, 0x001D0DBC
            ctx->SetU64(31, 0x001D0DBCUL);
            // addu $4, $16, $4
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // jalr $3
            {
                // The target comes from register 3, and register 31 already holds 0x001D0DBC as
                // the return address for the callee.
                uint _target = ctx->GetU32(3);
                // The walk relies on registers 16 to 21 coming back unchanged from the callee, as
                // the MIPS calling convention requires for these registers.
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // addiu $16, $16, 0x6c
            ctx->SetS32(16, ctx->GetS32(16) + 108);
            // sltu $2, $16, $17
            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
            // beq $2, $0, L_001d0b1c
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            // lw $2, ($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[16])));
        } while (true);
        }
        // lw $4, ($18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->r[18])));
        // beq $4, $0, L_001d0b30
        bool ac = ctx->GetU64(4) == ctx->GetU64(0);
        // addiu $2, $0, 0x6C
        ctx->SetS32(2, unchecked((int)0x6C));
        // A zero old begin skips sub_003C0540; otherwise the old buffer pointer is passed to it in
        // register 4. 108 is loaded into register 2 before the test and again after the call,
        // because the call may change register 2 and the following multiply needs it.
        if (!ac)
        {
        // la $31, 0x001D0DE0
        ctx->SetU64(31, 0x001D0DE0UL);
        // bal func_003C0540  (L_003C0540)  (has delay slot)
        sub_003C0540(ctx, ram);
        // addiu $2, $0, 0x6C
        ctx->SetS32(2, unchecked((int)0x6C));
        }
        // sw $19, 4($18)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[18] + 4), (uint)(ctx->GetU32(19)));
        // mult $21, $2
        long d = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
        // The new limit is the new begin plus capacity times 108; with begin 0x2000 and capacity 6
        // it is 0x2288. The descriptor is written end first, then begin, then limit, all from
        // registers 19, 20 and 21.
        ctx->LO = (ulong)(int)d;
        // As with the earlier multiplies, HI receives the upper half but nothing reads it.
        ctx->HI = (ulong)(int)(d >> 32);
        // mflo $3
        ctx->SetS32(3, (int)ctx->LO);
        // sw $20, ($18)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[18]), (uint)(ctx->GetU32(20)));
        // addu $2, $3, $20
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
        // sw $2, 8($18)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->r[18] + 8), (uint)(ctx->GetU32(2)));
        }
        // ld $16, 0x80($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->r[29] + 128)));
        // ld $17, 0x70($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->r[29] + 112)));
        // ld $18, 0x60($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->r[29] + 96)));
        // ld $19, 0x50($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->r[29] + 80)));
        // ld $20, 0x40($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->r[29] + 64)));
        // ld $21, 0x30($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->r[29] + 48)));
        // ld $31, 0x20($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->r[29] + 32)));
        // addiu $sp, $sp, 0x90
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Both paths reach the epilogue, which reloads registers 16 to 21 and the return address
        // from the frame and adds 144 back to the stack pointer. Control then passes to
        // RuntimeDispatcher.OnReturn with the return address, and the host method returns after
        // it.
        return;
    }
}
