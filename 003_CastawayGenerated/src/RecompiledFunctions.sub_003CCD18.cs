/*
 * Advances a record whose address arrives in register 4 by one step. It bumps the counter at
 * offset 84, extracts a variable-width bit field from a word array, and adds that value plus one
 * to the accumulator at offset 76. Next it calls sub_003CE348 twice, copies record bytes 48-63 to
 * 0-15, and asks sub_003DDE00 for an entry for a clamped index. A nonzero result supplies 16 bytes
 * and the word stored at 116; a zero result makes a single array bit the 116 flag and lets
 * sub_003CDB70 fill the 16 bytes. Either way those 16 bytes pass through a stack slot into record
 * bytes 48-63 before saved registers are restored.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers keep fixed roles, as the saves, restores and calls show: 29 is the stack pointer,
    /// 31 the return address, 16 to 18 hold values needed across calls, 4 to 7 carry call arguments
    /// and 2 carries a callee result. Register 0 is used as a zero source, so adding it is a plain
    /// copy.
    /// </summary>
    public static unsafe void sub_003CCD18(CpuContext* ctx, byte* ram)
    {
        // 3984664 is 0x3CCD18, the address in this method's name; when CheckEntry returns true the
        // whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(3984664u, ctx, ram)) return;
        // Opens a 96-byte frame; the slots at 80, 64, 48 and 32 are restored at the end, and
        // offsets 0-31 serve as scratch for the 16-byte value.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Register 16 keeps the record pointer throughout because register 4 is reused for loads
        // and arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Loads the counter (84) and the signed 16-bit stride (92); the field sits at bit position
        // [68] + (counter + 2) * stride.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 92u)));
        ctx->SetS32(3, ctx->GetS32(2) + 2);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        { long _p = (long)ctx->GetS32(3) * (long)ctx->GetS32(4); ctx->LO = unchecked((ulong)(int)(_p)); ctx->HI = unchecked((ulong)(int)((_p) >> 32)); ctx->SetS32(3, (int)(_p)); }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(7, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 94u)));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        // The old accumulator is kept at 72 before the new one is written at 76.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(5));
        // Stores the counter plus one; the later reload of 84 sees this new value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(2));
        { bool _b = ctx->GetU64(7) == ctx->GetU64(0);
        // The signed 8-bit width from 94 decides the path; a width of zero skips extraction and
        // yields 0.
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
        if (!_b)
        {
            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(7));
            ctx->SetS32(5, ctx->GetS32(6) >> 5);
            // The first word index uses an arithmetic shift, the last word index (pos + width - 1)
            // a logical one; pos 30, width 4 gives 0 and 1, so the field spans two words.
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            { bool _e = !(ctx->GetU64(5) == ctx->GetU64(2));
            // Bit offset of the field inside its first word.
            ctx->SetU64(9, ctx->GetU64(6) & 31);
            if (!_e)
            {
                ctx->SetS32(2, 1);
                // Mask of width ones; shift counts wrap mod 32, so width 32 gives (1 << 0) - 1 =
                // 0, which the zero test treats as a whole-word read.
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(7) & 31));
                ctx->SetS32(6, ctx->GetS32(2) + -1);
                { bool _f = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                if (!_f)
                {
                    // Register 8 holds [64], whose first word is the base of the word array; the
                    // word is shifted down and masked. Example: pos 5, width 3, word 0xF0 gives
                    // (0xF0 >> 5) & 7 = 7.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(9) & 31));
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6));
                }
                else
                {
                    // Whole-word case: the word at base + index * 4 is taken unmasked.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                }
                // All single-word results land in register 7, like the other two paths.
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // Two-word case: low bits come from the first word shifted down by the offset,
                // high bits from the last word masked to (pos + width) & 31 bits.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 31);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // 0 - offset, cut to 5 bits by the shift, equals 32 - offset. Example pos 30,
                // width 4: (w1 & 3) << 2 | w0 >> 30.
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
                ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(9) & 31));
                ctx->SetU64(7, ctx->GetU64(3) | ctx->GetU64(4));
            }
            }
        }
        else
        {
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->SetS32(5, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        // The accumulator grows by value plus one: 40 with value 7 becomes 48.
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
        // Register 17 becomes min(new counter + 1, [88] - 1) through the signed compare and
        // conditional move; new counter 5 with [88] = 4 gives 3.
        ctx->SetS32(17, ctx->GetS32(6) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(3));
        ctx->SetU64(7, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
        ctx->SetS32(18, ctx->GetS32(16) + 116);
        { bool _ = ctx->GetU64(7) != 0ul; if (_) ctx->SetU64(17, ctx->GetU64(2)); }
        // Register 31 receives the point after this call as the callee's return address.
        ctx->SetU64(31, 3984964u);
        ctx->SetS32(7, ctx->GetS32(16) + 16);
        // First call: record, 1, the new counter and a pointer to record offset 16; the second
        // passes 0, the clamped index and offset 32.
        sub_003CE348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3984984u);
        ctx->SetS32(7, ctx->GetS32(16) + 32);
        sub_003CE348(ctx, ram);
        // Each Left/Right pair moves one 8-byte value whose address need not be 8-aligned; the
        // four pairs copy bytes 48-63 to 0-15.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 48u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 63u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 8u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // The current 116 value is kept at 112 before this step replaces it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
        ctx->SetU64(31, 3985036u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(2));
        // Called with the record and the clamped index; a zero result selects the fallback path.
        sub_003DDE00(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Word 24 of the returned entry becomes the new 116 value, and its first 16 bytes are
            // staged at stack offset 0, word by word through FPU registers.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(1));
        }
        else
        {
            // Fallback position for the clamped index: [68] + index * stride + width + the signed
            // byte at 96.
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 92u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
            { long _p = (long)ctx->GetS32(17) * (long)ctx->GetS32(4); ctx->LO = unchecked((ulong)(int)(_p)); ctx->HI = unchecked((ulong)(int)((_p) >> 32)); ctx->SetS32(4, (int)(_p)); }
            ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 94u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
            ctx->SetS32(5, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 96u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(5));
            // The word at [64]+4 bounds the position; the unsigned compare also rejects negative
            // positions, leaving the flag 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(2) ? 1 : 0));
            { bool _j = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_j)
            {
                // Tests one bit in the word array; position 37 reads word 1, bit 5, and the flag
                // is 1 when it is set.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, (int)ctx->GetU32(6) >>> 5);
                ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                ctx->SetU64(5, ctx->GetU64(6) & 31);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(5) & 31));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0));
            }
            }
            ctx->SetS32(5, ctx->GetS32(6) + 1);
            // The 0 or 1 flag is stored at offset 116 through register 18.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3985160u);
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            // Receives the record, position + 1, the stack buffer at 16 and the array pointer
            // still in register 7; its output is copied to offset 0 so both paths leave the value
            // in one slot.
            sub_003CDB70(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(3));
        }
        // Moves the staged 16 bytes into record bytes 48-63, the bytes earlier copied to 0-15.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 48u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 56u);
        // Restores registers 16-18 and 31 from their slots and releases the frame; these must
        // mirror the saves or the caller's values are lost.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
