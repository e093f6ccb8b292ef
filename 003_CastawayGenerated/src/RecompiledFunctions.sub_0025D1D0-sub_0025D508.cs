/*
 * Accessors over a record reached through the word at offset 4 of the object whose address arrives
 * in register 4, each returning its result in register 2 as the emulated MIPS convention does.
 * Every function passes its own address, written in decimal, to RuntimeDispatcher.CheckEntry and
 * leaves at once when that returns true, and otherwise ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. Most read one field: a single bit, a sign- or zero-extended
 * halfword, a whole word, an 8-byte-stride element address, or a word placed into FPU register 0,
 * while two unpack bit fields into bytes at addresses passed in registers 5 to 8. A later group
 * tests the inner pointer for zero and yields 0 then, and many entries are empty bodies or return
 * a constant zero. Only one function calls out, saving register 31 on the stack around the call.
 */
namespace Castaway.Generated;

using Castaway.Core;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x0025D1D0.
    /// </summary>
    public static void sub_0025D1D0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this function's own address, 0x0025D1D0 in decimal; when it returns
        // true the body is skipped and nothing here changes any register.
        if (RuntimeDispatcher.CheckEntry(2478544u, ctx, ram)) return;
        // Register 3 takes the word at offset 4 of the object in register 4; every accessor in
        // this class starts from this inner pointer, and this group reads through it directly.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // The word at offset 16 of the inner record is the same word that sub_0025D2B8 returns
        // whole and that sub_0025D1E8 and sub_0025D2C8 test at other bits.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
        // The arithmetic shift drags in copies of the sign bit, but the mask that follows clears
        // them, so only bit 11 survives and register 2 ends as 0 or 1: 0x00000800 gives 1,
        // 0x000007FF gives 0.
        ctx->SetS32(2, ctx->GetS32(2) >> 11);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        // Control goes back through OnReturn with the address in register 31, which this leaf
        // function never changes.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D1E8.
    /// </summary>
    public static void sub_0025D1E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478568u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
        // Same steps as sub_0025D1D0 but isolating bit 17: 0x00020000 yields 1 and 0x0001FFFF
        // yields 0.
        ctx->SetS32(2, ctx->GetS32(2) >> 17);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D200.
    /// </summary>
    public static void sub_0025D200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478592u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Register 5 is treated as an index and scaled by 8 in place, so the caller's register 5
        // is overwritten and the element stride is 8 bytes.
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));
        // Register 2 gets the array base stored at offset 4 of the inner record; no element is
        // read.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        // The result is an address, not a value: base 0x1000 with index 3 gives 0x1000 + 24 + 4 =
        // 0x101C, the field at offset 4 inside element 3.
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D218.
    /// </summary>
    public static void sub_0025D218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478616u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Same element-address computation as sub_0025D200, again overwriting register 5 with the
        // scaled index.
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        // Offset 2 within the 8-byte element: base 0x1000 with index 3 gives 0x101A.
        ctx->SetS32(2, ctx->GetS32(2) + 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D230.
    /// </summary>
    public static void sub_0025D230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478640u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // With no added offset the result is the element's start: base 0x1000 with index 3 gives
        // 0x1018.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D248.
    /// </summary>
    public static void sub_0025D248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478664u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // The halfword at offset 2 is sign-extended through the short cast, so a stored 0xFFFF
        // returns -1.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D258.
    /// </summary>
    public static void sub_0025D258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478680u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Signed halfword at offset 0 of the inner record; a stored 0x8000 returns -32768.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D268.
    /// </summary>
    public static void sub_0025D268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478696u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // The halfword at offset 12 goes through SetZ32 without the short cast its neighbours use,
        // so no sign extension is applied by a cast here.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D278.
    /// </summary>
    public static void sub_0025D278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478712u, ctx, ram)) return;
        // Opens a 16-byte stack frame because this is the only function here that calls another,
        // and that call needs register 31 for its own return.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Saves the caller's return address as a 64-bit value at the new stack top so it survives
        // the call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to 0x0025D288, 16 bytes past this function's entry, as the return
        // point the callee sees.
        ctx->SetU64(31, 2478728u);
        // Argument register 4 is replaced by the inner pointer, so sub_001E3C40 is given the inner
        // record rather than the outer object.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Nothing after this call writes register 2, so whatever sub_001E3C40 leaves there is what
        // this function returns.
        sub_001E3C40(ctx, ram);
        // Register 31 is reloaded before the stack pointer is raised, since the load addresses the
        // frame through register 29.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D298.
    /// </summary>
    public static void sub_0025D298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478744u, ctx, ram)) return;
        // Register 2 serves as scratch for the inner pointer and still holds it on return.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // The word at offset 8 is moved bit for bit into FPU register 0 with no integer-to-float
        // conversion, so a stored float comes back unchanged in the floating-point result
        // register.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D2A8.
    /// </summary>
    public static void sub_0025D2A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478760u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Signed halfword at offset 22 of the inner record.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 22u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D2B8.
    /// </summary>
    public static void sub_0025D2B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478776u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Returns the whole word at offset 16, whose single bits sub_0025D1D0, sub_0025D1E8 and
        // sub_0025D2C8 extract.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D2C8.
    /// </summary>
    public static void sub_0025D2C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478792u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
        // Isolates bit 12 of that word: 0x00001000 gives 1, 0x00000FFF gives 0.
        ctx->SetS32(2, ctx->GetS32(2) >> 12);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D2E0.
    /// </summary>
    public static void sub_0025D2E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478816u, ctx, ram)) return;
        // The inner pointer stays in register 2 because offset 32 is read twice; registers 5 and 6
        // carry caller-supplied addresses that receive one byte each.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
        // The low four bits of the word at offset 32 are written as a byte to the address in
        // register 5.
        ctx->SetU64(3, ctx->GetU64(3) & 15UL);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(3));
        // The second read fetches only the byte at offset 32, which in the PS2's little-endian
        // memory is the word's lowest byte, so shifting it right by 4 yields bits 4 to 7; a low
        // byte of 0xA7 writes 7 and then 10.
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 32u));
        ctx->SetU64(4, ctx->GetU64(4) >> 4);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D300.
    /// </summary>
    public static void sub_0025D300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478848u, ctx, ram)) return;
        // Register 9 holds the inner pointer through all four reads, leaving registers 5 to 8 free
        // as the four output byte addresses.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 32u));
        // Mask 16128 is 0x3F00, bits 8 to 13, and the shift by 8 turns them into a value from 0 to
        // 63; bits 0 to 7 of the word are not reported by any output.
        ctx->SetU64(2, ctx->GetU64(2) & 16128UL);
        // Each shift count is a constant masked with 31, keeping it within 0 to 31; the counts
        // used are 8, 14, 20 and 26.
        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> (int)(8UL & 31UL)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 32u));
        // Bits 14 to 19 go to the address in register 6; the shift is logical and the mask with 63
        // keeps six bits.
        ctx->SetS32(3, (int)(ctx->GetU32(3) >>> (int)(14UL & 31UL)));
        ctx->SetU64(3, ctx->GetU64(3) & 63UL);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 32u));
        // Bits 20 to 25 go to the address in register 7.
        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> (int)(20UL & 31UL)));
        ctx->SetU64(2, ctx->GetU64(2) & 63UL);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 32u));
        // Bits 26 to 31 need no mask because a logical shift by 26 leaves only six bits; a word of
        // 0xFC000000 writes 63 here and 0 to the other three addresses.
        ctx->SetS32(3, (int)(ctx->GetU32(3) >>> (int)(26UL & 31UL)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D348.
    /// </summary>
    public static void sub_0025D348(CpuContext* ctx, byte* ram)
    {
        // From here through sub_0025D3E8 each function only runs the entry check and returns,
        // leaving every register, register 2 included, as the caller set it.
        if (RuntimeDispatcher.CheckEntry(2478920u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D350.
    /// </summary>
    public static void sub_0025D350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478928u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D358.
    /// </summary>
    public static void sub_0025D358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478936u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D360.
    /// </summary>
    public static void sub_0025D360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478944u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D368.
    /// </summary>
    public static void sub_0025D368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478952u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D370.
    /// </summary>
    public static void sub_0025D370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478960u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D378.
    /// </summary>
    public static void sub_0025D378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478968u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D380.
    /// </summary>
    public static void sub_0025D380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478976u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D388.
    /// </summary>
    public static void sub_0025D388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478984u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D390.
    /// </summary>
    public static void sub_0025D390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2478992u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D398.
    /// </summary>
    public static void sub_0025D398(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479000u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3A0.
    /// </summary>
    public static void sub_0025D3A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479008u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3A8.
    /// </summary>
    public static void sub_0025D3A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479016u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3B0.
    /// </summary>
    public static void sub_0025D3B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479024u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3B8.
    /// </summary>
    public static void sub_0025D3B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479032u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3C0.
    /// </summary>
    public static void sub_0025D3C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479040u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3C8.
    /// </summary>
    public static void sub_0025D3C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479048u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3D0.
    /// </summary>
    public static void sub_0025D3D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479056u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3D8.
    /// </summary>
    public static void sub_0025D3D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479064u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3E0.
    /// </summary>
    public static void sub_0025D3E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479072u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3E8.
    /// </summary>
    public static void sub_0025D3E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479080u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3F0.
    /// </summary>
    public static void sub_0025D3F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479088u, ctx, ram)) return;
        // Adding register 0 to itself sets register 2 to zero, since MIPS register 0 always reads
        // as zero; this is the only work besides entry and return.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D3F8.
    /// </summary>
    public static void sub_0025D3F8(CpuContext* ctx, byte* ram)
    {
        // sub_0025D3F8 through sub_0025D440 are again empty bodies that leave register 2
        // untouched, unlike sub_0025D3F0 just before them.
        if (RuntimeDispatcher.CheckEntry(2479096u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D400.
    /// </summary>
    public static void sub_0025D400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479104u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D408.
    /// </summary>
    public static void sub_0025D408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479112u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D410.
    /// </summary>
    public static void sub_0025D410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479120u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D418.
    /// </summary>
    public static void sub_0025D418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479128u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D420.
    /// </summary>
    public static void sub_0025D420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479136u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D428.
    /// </summary>
    public static void sub_0025D428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479144u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D430.
    /// </summary>
    public static void sub_0025D430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479152u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D438.
    /// </summary>
    public static void sub_0025D438(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479160u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D440.
    /// </summary>
    public static void sub_0025D440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479168u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D448.
    /// </summary>
    public static void sub_0025D448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479176u, ctx, ram)) return;
        // sub_0025D448 through sub_0025D460 each return a constant zero in register 2 and read no
        // memory.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D450.
    /// </summary>
    public static void sub_0025D450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479184u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D458.
    /// </summary>
    public static void sub_0025D458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479192u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D460.
    /// </summary>
    public static void sub_0025D460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479200u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D468.
    /// </summary>
    public static void sub_0025D468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479208u, ctx, ram)) return;
        // Here the inner pointer is tested before use, unlike in the earlier accessors, so a zero
        // pointer yields 0 instead of being read through.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Comparing with register 0 is a test against zero.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Nonzero case: signed halfword at offset 6 of the inner record.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 6u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The zero-pointer case returns 0, which a caller cannot tell apart from a stored field
        // value of 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D488.
    /// </summary>
    public static void sub_0025D488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479240u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Same guard as sub_0025D468 with the branches swapped: a zero inner pointer returns 0 at
        // once.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Otherwise the signed halfword at offset 4 of the inner record is returned.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D4A8.
    /// </summary>
    public static void sub_0025D4A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479272u, ctx, ram)) return;
        // Two levels of indirection, each guarded: the inner pointer and then the word it points
        // to must both be nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Register 2 now holds the pointer stored at offset 0 of the inner record.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Adding 4294967292 wraps in 32-bit unsigned arithmetic to subtracting 4, so this
                // reads the word just before the pointed-to address: a pointer of 0x2000 reads
                // 0x1FFC.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Reached when either pointer is zero; both cases return 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D4D0.
    /// </summary>
    public static void sub_0025D4D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479312u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Same zero guard on the inner pointer as sub_0025D468.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Signed halfword at offset 8 of the inner record.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D4F0.
    /// </summary>
    public static void sub_0025D4F0(CpuContext* ctx, byte* ram)
    {
        // Empty body that leaves register 2 as the caller set it, unlike the zero-returning
        // entries that follow.
        if (RuntimeDispatcher.CheckEntry(2479344u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D4F8.
    /// </summary>
    public static void sub_0025D4F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479352u, ctx, ram)) return;
        // sub_0025D4F8 through sub_0025D508 each return zero in register 2 and read no memory.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D500.
    /// </summary>
    public static void sub_0025D500(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479360u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from 0x0025D508.
    /// </summary>
    public static void sub_0025D508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2479368u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
