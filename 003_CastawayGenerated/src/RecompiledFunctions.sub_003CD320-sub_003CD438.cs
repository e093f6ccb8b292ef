/*
 * Two routines work on one structure whose address arrives in register 4, reading and updating its
 * fields at fixed byte offsets. sub_003CD320 computes the last entry's bit position from the count
 * at offset 88. It extracts a variable-width bit field from the word array referenced at offset
 * 64, stores derived values at offsets 72, 76, 84 and 108, then calls sub_003CD438 on the same
 * structure. sub_003CD438 handles two indices: the one at offset 84, and that index plus one
 * clamped to the count minus one. For each index it gets a 16-byte record, either from
 * sub_003DDE00 or, when that returns zero, through a bit test and sub_003CDB70; it copies the
 * record into the structure and passes it to sub_003CE348. Guest registers live in ctx and guest
 * memory in ram, the stack is register 29, and both routines finish through
 * RuntimeDispatcher.OnReturn with the return address saved on that stack.
 */
#pragma warning disable CS0162
#pragma warning disable CS0219

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{

/// <summary>
/// Register 7 keeps the structure address for the whole body, because register 4 is reused as
/// scratch for the multiply.
/// </summary>
public static void sub_003CD320(CpuContext* ctx, byte* ram)
{
    // CheckEntry gets the decimal form of 0x3CD320, this routine's guest address. When it returns
    // true the body is skipped before any stack change, so nothing needs restoring.
    if (RuntimeDispatcher.CheckEntry(3986208u, ctx, ram)) return;
    // Reserves 16 bytes of guest stack; only the return address in register 31 is kept there, at
    // offset 0.
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    ctx->SetS32(6, 5242880);
    // The float word comes from a fixed address 8512 bytes below 5242880, since the unsigned
    // constant wraps the sum. It is stored unchanged at offset 108 further down.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4294958784u)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 88u)));
    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 92u)));
    ctx->SetS32(4, ctx->GetS32(3) + -1);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 80u)));
    { long p = (long)ctx->GetS32(4) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32); ctx->SetS32(4, (int)p); }
    ctx->SetS32(3, ctx->GetS32(3) + -2);
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 68u)));
    ctx->SetS32(2, ctx->GetS32(2) + -1);
    ctx->SetS32(9, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7) + 94u)));
    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 64u)));
    // Offset 76 gets the value at 80 minus 1, and offset 84 gets the count minus 2. sub_003CD438
    // reads 84 as its first index and 88 as its bound.
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 76u), ctx->GetU32(2));
    // Start bit of the last entry is the base bit offset at 68 plus the product; base 4 and
    // product 108 give bit 112.
    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 84u), ctx->GetU32(3));
    { bool c = ctx->GetU64(9) == ctx->GetU64(0); Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 108u), ctx->GetFpuBits(0)); if (!c)
    {
    // Reached only when the signed width byte at 94 is nonzero. Register 3 becomes the end bit,
    // register 8 the word index of the first bit (arithmetic shift), and register 2 the word index
    // of the last bit, (end minus 1) shifted logically.
    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(9));
    ctx->SetS32(8, ctx->GetS32(5) >> 5);
    ctx->SetS32(2, ctx->GetS32(3) + -1);
    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 5));
    { bool d = !(ctx->GetU64(8) == ctx->GetU64(2)); ctx->SetU64(10, ctx->GetU64(5) & 31ul); if (!d)
    {
        // Single-word case, taken when the first and last bits share one 32-bit word. The mask is
        // (1 << (width & 31)) - 1, so width 8 gives 255.
        ctx->SetS32(2, 1);
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << ((int)(ctx->GetU32(9) & 31))));
        ctx->SetS32(5, ctx->GetS32(2) + -1);
        // Width 32 makes the shift count 0 and the mask 0, so this branch takes the whole word
        // unshifted instead of masking with zero.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(11))));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(8) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(11))));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(8) << 2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
            // Shifts right by the start bit within the word (position & 31) and masks. Start bit
            // 112 with width 8 reads word 3, shifts by 16 and keeps 8 bits.
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) >> ((int)(ctx->GetU32(10) & 31))));
            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
        }
        // Either result ends in register 3, the extracted value used after the branch.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
    }
    else
    {
    // Two-word case. The high part is the word holding the last bit, masked to its low (end & 31)
    // bits and shifted left by (0 minus offset) & 31. The low part is the first word shifted right
    // by the offset. Example: start 28, width 8 gives end 36 and mask 15. The low four bits of
    // word 1 move up by 4 and are OR'd with the top four bits of word 0.
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(11))));
    ctx->SetS32(4, (int)((uint)ctx->GetU32(2) << 2));
    ctx->SetU64(3, ctx->GetU64(3) & 31ul);
    ctx->SetS32(2, 1);
    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << ((int)(ctx->GetU32(3) & 31))));
    ctx->SetS32(5, (int)((uint)ctx->GetU32(8) << 2));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
    ctx->SetS32(2, ctx->GetS32(2) + -1);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
    ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << ((int)(ctx->GetU32(6) & 31))));
    ctx->SetS32(4, (int)((uint)ctx->GetU32(4) >> ((int)(ctx->GetU32(10) & 31))));
    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
    } }
    }
    else
    {
        // Zero width yields 0 without reading the word array.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
    } }

    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 76u)));
    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
    ctx->SetS32(2, ctx->GetS32(2) + -1);
    // Offset 72 becomes the value at 80, minus 2, minus the extracted field; it reuses the value
    // just stored at 76.
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
    // Register 31 gets a guest address inside this routine before the call. It is reloaded from
    // the stack right after the call returns.
    ctx->SetU64(31, 3986476ul);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 72u), ctx->GetU32(2));
    // Register 4 again holds the structure address, so sub_003CD438 reads the index just written
    // to offset 84.
    sub_003CD438(ctx, ram);
    ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    // Control returns through the dispatcher with the reloaded return address, not through the C#
    // return alone.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

/// <summary>
/// The structure address from register 4 is kept in register 16 for the whole body, since the calls
/// reuse the argument registers.
/// </summary>
public static void sub_003CD438(CpuContext* ctx, byte* ram)
{
    // CheckEntry gets the decimal form of 0x3CD438; a true result skips the body before the frame
    // is set up.
    if (RuntimeDispatcher.CheckEntry(3986488u, ctx, ram)) return;
    // The 96-byte frame saves registers 16, 17 and 18 as 128-bit values at 80, 64 and 48, and the
    // return address at 32. Offsets 0 to 31 serve as two 16-byte record buffers.
    ctx->SetS32(29, ctx->GetS32(29) + -96);
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(18));
    ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(17));
    // Register 18 addresses the flag slot for the first index (offset 112); it is pointed at
    // offset 116 before the second half.
    ctx->SetS32(18, ctx->GetS32(16) + 112);
    // The first index comes from offset 84. It is passed to sub_003DDE00 in register 5, with the
    // structure in register 4.
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 84u)));
    ctx->SetU64(31, 3986528ul);
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    RecompiledFunctions.sub_003DDE00(ctx, ram);
    { ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); if (!(ctx->GetU64(3) == ctx->GetU64(0)))
    {
        // A nonzero result is used as a record pointer. Its word at offset 24 becomes the flag at
        // 112, and its first 16 bytes are copied into the stack buffer at 0 through FPU registers,
        // which move raw bits.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 112u), ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetFpuBits(1));
    }
    else
    {
        // For a zero result, the bit position is base at 68 + index times stride at 92 + width
        // byte at 94 + signed byte at 96. Base 4, index 3, stride 12, width 8 and byte 2 give 4 +
        // 36 + 8 + 2 = 50.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 92u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 68u)));
        { long p = (long)ctx->GetS32(17) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32); ctx->SetS32(4, (int)p); }
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 94u)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 64u)));
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 96u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4u)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
        ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(5));
        // Unsigned compare against the word at offset 4 of the table referenced at 64. A position
        // at or past it leaves the flag at 0 and does not read the array.
        ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(2) ? 1UL : 0UL));
        { bool c = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); if (!c)
        {
            // In range, the code loads word (position >> 5) from the array whose pointer sits at
            // the table's offset 0 and tests bit (position & 31). Position 50 tests bit 18 of word
            // 1, and register 3 becomes 1 when it is set.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7))));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(6) >> 5));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 2));
            ctx->SetU64(5, ctx->GetU64(6) & 31ul);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << ((int)(ctx->GetU32(5) & 31))));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
        } }
        // sub_003CDB70 gets the structure, position plus 1, the stack buffer at offset 16, and the
        // table pointer still in register 7. The buffer is read back afterwards and copied to
        // offset 0, so both branches leave the record in the same place.
        ctx->SetS32(5, ctx->GetS32(6) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3986652ul);
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        RecompiledFunctions.sub_003CDB70(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetFpuBits(3));
    } }

    // Left/right load and store pairs move the 16 bytes as two 8-byte values without needing
    // 8-byte alignment; the record lands at structure offsets 0 to 15.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 15u));
    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 8u));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 7u));
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 15u));
    ctx->SetS32(7, ctx->GetS32(16) + 16);
    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 8u));
    ctx->SetS32(18, ctx->GetS32(16) + 116);
    ctx->SetS32(5, 1);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 3986780ul);
    // sub_003CE348 gets the structure, 1, the index reread from offset 84, and the address of
    // structure offset 16.
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 84u)));
    RecompiledFunctions.sub_003CE348(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 84u)));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88u)));
    ctx->SetS32(2, ctx->GetS32(2) + 1);
    ctx->SetS32(3, ctx->GetS32(3) + -1);
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    // The second index is offset 84 plus 1, clamped by a signed compare to the count at 88 minus
    // 1. With 84 = 5 and 88 = 7 both are 6; with 84 = 6 the result is still 6.
    ctx->SetU64(5, (ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL));
    if (ctx->GetU64(5) == 0ul)
    {
    ctx->SetU64(17, ctx->GetU64(3));
    }
    
    ctx->SetU64(31, 3986820ul);
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    // The second lookup repeats the first with register 17 as index and writes its flag through
    // register 18 to offset 116.
    RecompiledFunctions.sub_003DDE00(ctx, ram);
    { ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); if (!(ctx->GetU64(3) == ctx->GetU64(0)))
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 116u), ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetFpuBits(1));
    }
    else
    {
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 92u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 68u)));
        { long p = (long)ctx->GetS32(17) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32); ctx->SetS32(4, (int)p); }
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 94u)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 64u)));
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 96u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4u)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
        ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(2) ? 1UL : 0UL));
        { bool f = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); if (!f)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7))));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(6) >> 5));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 2));
            ctx->SetU64(5, ctx->GetU64(6) & 31ul);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << ((int)(ctx->GetU32(5) & 31))));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
        } }
        ctx->SetS32(5, ctx->GetS32(6) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3986944ul);
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        RecompiledFunctions.sub_003CDB70(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetFpuBits(3));
    } }

    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
    // This record goes to structure offsets 48 to 63. sub_003CE348 then gets 0 in register 5, the
    // second index in register 6 and structure offset 32 in register 7.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 7u));
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29)));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 15u));
    Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 8u));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 55u));
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 48u));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(16) + 63u));
    Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(16) + 56u));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 3987068ul);
    ctx->SetS32(7, ctx->GetS32(4) + 32);
    RecompiledFunctions.sub_003CE348(ctx, ram);
    // Restores registers 16 to 18 and the return address, then releases the 96-byte frame before
    // handing control to the dispatcher.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
    ctx->SetS32(29, ctx->GetS32(29) + 96);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

}
