/*
 * Three PS2 routines move a cursor over a table of fixed-width bit fields packed into 32-bit
 * words. One steps forward, one steps back and one resets the cursor. Each takes an object pointer
 * in register 4 and computes a bit position from the fields at +0x4, +0x8 and +0x38. It then
 * extracts a field whose width is the signed byte at +0x3A, reading two words when the field
 * crosses a word boundary. The field value plus one updates the running totals at +0xC and +0x10,
 * and a float comparison sets the flag byte at +0x3D. After the entry check, each routine passes
 * the object to other routines and returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static recompiler output: PS2 functions as C# methods.
/// Signature: void Name(CpuContext* ctx, byte* ram).
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Steps the cursor forward by one entry. The index at +0x8 rises by one, +0xC takes the old
    /// +0x10, and +0x10 grows by one more than the field at entry index+2. Trace: with +0x8 = 3,
    /// +0x10 = 40 and the field at entry 5 holding 6, the result is +0x8 = 4, +0xC = 40, +0x10 =
    /// 47. A float test then sets +0x3D, and when the flag is zero, sub_003D5120 runs twice before
    /// sub_003DFC00.
    /// </summary>
    public static unsafe void sub_003D4668(CpuContext* ctx, byte* ram)
    {
        // A true result returns before the prologue, so on that path the stack pointer is never
        // adjusted.
        if (RuntimeDispatcher.CheckEntry(0x003D4668, ctx, ram)) return;
        // Adding 0xFFFFFFD0 lowers the stack pointer (register 29) by 48 bytes. The epilogue adds
        // the same 0x30 back, so the two values must change together.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0));
        // Registers 16 and 17 are saved as full 128-bit values at sp+0x20 and sp+0x10 because this
        // routine overwrites both and restores them before returning.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000020), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000010), ctx->GetVec(17));
        // Register 16 keeps the object pointer for the whole routine, because register 4 is reused
        // for the extracted field and as a call argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The return address in register 31 is saved at sp+0 because the calls below replace it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Both index+2 (used for the bit position) and index+1 (stored as the new index) are
        // derived from this one load of +0x8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008));
        // The per-entry stride at +0x38 is a signed 16-bit value, so the cast to short
        // sign-extends it before the multiply.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000038));
        ctx->SetS32(3, ctx->GetS32(2) + 0x00000002);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010));
        { long _mul = (long)ctx->GetS32(3) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)_mul; ctx->HI = (ulong)(int)(_mul >> 32); ctx->SetS32(3, (int)_mul); }
        // Register 3 now holds (index + 2) * stride, with LO and HI set as a MIPS multiply leaves
        // them. Adding the base from +0x4 gives the bit position: base 10, index 3 and stride 5
        // give 10 + 25 = 35.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));
        ctx->SetS32(2, ctx->GetS32(2) + 0x00000001);
        // The field width is a signed byte; a width of zero skips the array read and yields 0.
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0x0000003A));
        // The word at +0x0 is the address of a pointer, and that pointer is the base of the packed
        // bit array.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // +0xC is stored before +0x10 is reloaded below, so the reload still sees the old running
        // total.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000C, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008, ctx->GetU32(2));
        // Each branch condition is computed before the instruction that follows it, in MIPS
        // delay-slot order; here that instruction finishes the bit position in register 6.
        bool _beq_width_zero = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
        if (!_beq_width_zero)
        {
            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(7));
            // Register 5 is the index of the word holding the first bit (arithmetic shift).
            // Register 2 is the index of the word holding the last bit, position + width - 1,
            // shifted logically.
            ctx->SetS32(5, ctx->GetS32(6) >> 5);
            ctx->SetS32(2, ctx->GetS32(3) + unchecked((int)0xFFFFFFFF));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            // Equal word indices mean the field fits in one word. For example, position 37 with
            // width 5 gives 37 >> 5 = 1 and 41 >>> 5 = 1.
            bool _bne_word = ctx->GetU64(5) != ctx->GetU64(2);
            // Register 9 keeps the bit offset within the first word and serves as the right-shift
            // count on both paths.
            ctx->SetU64(9, ctx->GetU64(6) & 0x1F);
            if (!_bne_word)
            {
                ctx->SetS32(2, (int)0x00000001);
                // The mask is (1 << (width & 31)) - 1, which is 31 for width 5. Width 32 makes the
                // shift count 0 and the mask 0, which selects the whole-word branch.
                ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(7) & 0x1F));
                ctx->SetS32(6, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF));
                bool _beq_mask_zero = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                if (!_beq_mask_zero)
                {
                    // The word address is array base + wordIndex * 4, and the word is shifted
                    // right by the offset and masked. Position 37 with width 5 gives (word1 >>> 5)
                    // & 31.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)ctx->GetU32(4) >>> (int)(ctx->GetU32(9) & 0x1F));
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6));
                }
                else
                {
                    // With a zero mask the whole word is returned unshifted.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                // Both single-word paths leave the field in register 2; this copies it to register
                // 4, where the straddling and zero-width paths also leave their result.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // A straddling field places the low bits of the next word above the high bits of
                // the first. Position 30, width 4: offset 30, end offset (30 + 4) & 31 = 2, mask
                // 3, result ((word1 & 3) << 2) | (word0 >>> 30).
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 0x1F);
                ctx->SetS32(2, (int)0x00000001);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 0x1F));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // For a nonzero offset, 0 - offset masked to 5 bits by the shift equals 32 -
                // offset, the number of bits already taken from the first word.
                ctx->SetS32(6, (int)ctx->GetS32(0) - ctx->GetS32(9));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 0x1F));
                ctx->SetS32(4, (int)ctx->GetU32(4) >>> (int)(ctx->GetU32(9) & 0x1F));
                ctx->SetU64(4, ctx->GetU64(3) | ctx->GetU64(4));
            }
        }
        else
        {
            // A zero width yields a field value of 0 without reading the array.
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The reloaded +0x10 becomes old +0x10 + 1 + field. Register 3 takes +0xC, which now holds
        // the old +0x10, so their difference is field + 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010));
        ctx->SetS32(5, (int)0x00000001);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000C));
        ctx->SetS32(2, ctx->GetS32(2) + 0x00000001);
        // F1 receives the raw bits at +0x18, which are then subtracted from F12, giving F1 = F12 -
        // [+0x18].
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000018));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // A float constant is built in register 1 from an upper and a lower half, then moved
        // bit-for-bit into F2.
        ctx->SetS32(1, (int)0x3EAA0000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000AAAB);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->F[1] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
        ctx->SetFpuBits(0, ctx->GetU32(3));
        // field + 1 is converted to float and scaled by the F2 constant. Cop1Condition is true
        // when that product is at most F12 - [+0x18].
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool _bc1f = ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010, ctx->GetU32(2));
        // Register 5 starts at 1 and is cleared only when the comparison is false, so the byte at
        // +0x3D ends as either 1 or 0.
        if (!_bc1f)
        {
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // Register 17 receives the new index + 1 and keeps it across the calls below, because it
        // is restored in the epilogue.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 0x0000003D), (byte)ctx->GetU32(5));
        bool _bne_flag = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(6) + 0x00000001);
        // With the flag clear, sub_003D5120 runs twice with the object in register 4. The first
        // call gets 1, the new index and the slot at +0x20. The second gets 0, index + 1 and the
        // slot at +0x24.
        if (!_bne_flag)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, (int)0x00000001);
            // Register 31 is set before each call so the callee sees the return address the PS2
            // call would leave.
            ctx->SetU64(31, (0x003D47C8));
            ctx->SetS32(7, ctx->GetS32(16) + 0x00000020);
            sub_003D5120(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (0x003D47DC));
            ctx->SetS32(7, ctx->GetS32(16) + 0x00000024);
            sub_003D5120(ctx, ram);
        }
        // The float bits at +0x28 are copied to +0x1C. sub_003DFC00 then receives the object,
        // index + 1 and a pointer to +0x28.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000028));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(4) + 0x00000028);
        ctx->SetU64(31, (0x003D47F4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000001C, ctx->GetFpuBits(0));
        sub_003DFC00(ctx, ram);
        // The epilogue restores registers 16, 17 and 31 from the offsets the prologue used and
        // releases the 48-byte frame before calling OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000030);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Steps the cursor back by one entry, mirroring sub_003D4668. The index drops by one, +0x10
    /// takes the old +0xC, and +0xC shrinks by one more than the field at the old index. Trace:
    /// +0x8 = 4, +0xC = 40 and the field at entry 4 holding 6 give +0x8 = 3, +0xC = 33, +0x10 = 40.
    /// </summary>
    public static unsafe void sub_003D4808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D4808, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000020), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000010), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000038));
        ctx->SetS32(4, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000C));
        { long _mul = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_mul; ctx->HI = (ulong)(int)(_mul >> 32); ctx->SetS32(2, (int)_mul); }
        // Register 2 now holds index * stride with no +2 offset. Base 10, index 4 and stride 5
        // give bit position 30.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));
        ctx->SetS32(8, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0x0000003A));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008, ctx->GetU32(4));
        // The extraction below follows the forward step, except that the first-word index is in
        // register 7, the bit offset in register 10 and the array pointer in register 9.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010, ctx->GetU32(6));
        bool _beq_width_zero = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        if (!_beq_width_zero)
        {
            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(8));
            ctx->SetS32(7, ctx->GetS32(5) >> 5);
            ctx->SetS32(2, ctx->GetS32(3) + unchecked((int)0xFFFFFFFF));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            bool _bne_word = ctx->GetU64(7) != ctx->GetU64(2);
            ctx->SetU64(10, ctx->GetU64(5) & 0x1F);
            if (!_bne_word)
            {
                ctx->SetS32(2, (int)0x00000001);
                ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(8) & 0x1F));
                ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF));
                bool _beq_mask_zero = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
                if (!_beq_mask_zero)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)ctx->GetU32(4) >>> (int)(ctx->GetU32(10) & 0x1F));
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                    ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 0x1F);
                ctx->SetS32(2, (int)0x00000001);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 0x1F));
                ctx->SetS32(5, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, (int)ctx->GetS32(0) - ctx->GetS32(10));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 0x1F));
                ctx->SetS32(4, (int)ctx->GetU32(4) >>> (int)(ctx->GetU32(10) & 0x1F));
                ctx->SetU64(4, ctx->GetU64(3) | ctx->GetU64(4));
            }
        }
        else
        {
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // +0xC is reloaded and lowered by 1 + field, and register 3 takes +0x10, which now holds
        // the old +0xC, so register 3 again ends as field + 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000C));
        ctx->SetS32(5, (int)0x00000001);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000018));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(1, (int)0x3EAA0000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000AAAB);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        // The operands are swapped relative to the forward step, so F1 = [+0x18] - F12 before the
        // same scaled comparison.
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
        ctx->SetFpuBits(0, ctx->GetU32(3));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool _bc1f = ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000C, ctx->GetU32(2));
        if (!_bc1f)
        {
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 0x0000003D), (byte)ctx->GetU32(5));
        bool _bne_flag = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(6) + 0x00000001);
        if (!_bne_flag)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, (int)0x00000001);
            ctx->SetU64(31, (0x003D4964));
            ctx->SetS32(7, ctx->GetS32(16) + 0x00000020);
            sub_003D5120(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, (0x003D4978));
            ctx->SetS32(7, ctx->GetS32(16) + 0x00000024);
            sub_003D5120(ctx, ram);
        }
        // The copy runs in the opposite direction to the forward step: +0x1C is copied to +0x28,
        // and sub_003DFC00 receives a pointer to +0x1C.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000001C));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(4) + 0x0000001C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000028, ctx->GetFpuBits(0));
        ctx->SetU64(31, (0x003D4990));
        // The second argument is the index reloaded from +0x8, not register 17, so it is one less
        // than in the forward step.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008));
        sub_003DFC00(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000030);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the cursor. +0x8 and +0xC become 0, +0x18 takes the float bits from a fixed address,
    /// and +0x10 becomes the field at entry 1 plus one; sub_003DFB88 then receives the object. Only
    /// register 31 is saved, because registers 16 and 17 are never written.
    /// </summary>
    public static unsafe void sub_003D49A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D49A8, ctx, ram)) return;
        // A 16-byte frame is enough here, since it holds only the return address at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0));
        ctx->SetS32(2, (int)0x00500000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00500000 + 0xFFFFDEDC wraps in 32-bit unsigned arithmetic to 0x004FDEDC, and the word
        // at that address is copied to +0x18.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFDEDC));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x00000038));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000004));
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 0x0000003A));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        // The bit position is base + stride, which is entry 1; base 10 with stride 5 gives 15.
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000018, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000008, ctx->GetU32(0));
        // Register 4 holds the width here, so the object pointer stays in register 7 until the
        // call.
        bool _beq_width_zero = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x0000000C, ctx->GetU32(0));
        if (!_beq_width_zero)
        {
            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(4));
            ctx->SetS32(5, ctx->GetS32(6) >> 5);
            ctx->SetS32(2, ctx->GetS32(3) + unchecked((int)0xFFFFFFFF));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            bool _bne_word = ctx->GetU64(5) != ctx->GetU64(2);
            ctx->SetU64(9, ctx->GetU64(6) & 0x1F);
            // The extraction matches the cursor steps, but every path leaves the field in register
            // 2 directly, so no copy to register 4 is needed.
            if (!_bne_word)
            {
                ctx->SetS32(2, (int)0x00000001);
                ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(4) & 0x1F));
                ctx->SetS32(6, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF));
                bool _beq_mask_zero = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                if (!_beq_mask_zero)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)ctx->GetU32(4) >>> (int)(ctx->GetU32(9) & 0x1F));
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 0x1F);
                ctx->SetS32(2, (int)0x00000001);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 0x1F));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, (int)ctx->GetS32(0) - ctx->GetS32(9));
                ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 0x1F));
                ctx->SetS32(4, (int)ctx->GetU32(4) >>> (int)(ctx->GetU32(9) & 0x1F));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // +0x10 becomes field + 1; a field of 6 gives 7, the same amount a forward step adds for
        // one entry.
        ctx->SetS32(2, ctx->GetS32(2) + 0x00000001);
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(31, (0x003D4A90));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000010, ctx->GetU32(2));
        // sub_003DFB88 receives only the object in register 4, with register 31 holding the fixed
        // return address.
        sub_003DFB88(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000010);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
