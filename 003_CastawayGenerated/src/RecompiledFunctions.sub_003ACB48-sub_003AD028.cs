/*
 * Routines that work on a CPU register context and a guest RAM pointer. Registers 4 and 5 carry
 * arguments, 2 carries the result, 29 is the stack pointer, 31 the return address, and adding
 * register 0 ($zero) is a plain copy. Most routines read-modify-write one bit field in the 32-bit
 * word at the address in register 4. sub_003ACB48 and sub_003ACC28 call these setters to
 * initialise an object and stamp it from a global counter, and sub_003ACB48 may then append the
 * object to a bounded list through sub_003ACF28. Every routine returns at once when
 * RuntimeDispatcher.CheckEntry reports true for its address, and otherwise ends by passing
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Initialises the object whose address is in register 4, with register 5 as a second argument.
    /// It fills the packed word at object+0 through the field setters and stamps object+4 from a
    /// global counter. Unless the argument is 28, 43 or 44, it also sets bit 2 and tries to append
    /// the object to the list whose pointer is stored at 0x0049DF74. The object address is returned
    /// in register 2.
    /// </summary>
    public static void sub_003ACB48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACB48u, ctx, ram)) return;
        // Opens a 48-byte frame: ra at sp, the full 128-bit s1 at sp+16 and s0 at sp+32, so the
        // upper lanes of s0 and s1 come back intact too.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFD0u)));
        // 0x004F0000 plus 5064 gives 0x004F13C8, which is stored into object+8 before any field
        // setter runs.
        ctx->SetS32(2, unchecked((int)0x004F0000u));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x00000020u), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + 5064));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x00000010u), ctx->GetVec(17));
        // s0 keeps the object address and s1 the second argument across the calls below, because
        // the helpers overwrite registers 2 to 6.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0))); //addu $s1, $a1, $zero
        // Before each call, register 31 is loaded with the address that the callee hands to
        // OnReturn.
        ctx->SetU64(31, 3853168u);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x00000008u), ctx->GetU32(2));
        // Register 5 still holds the incoming argument here, so its low 7 bits go into bits 25-31
        // of object+0.
        sub_003ACD88(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        ctx->SetU64(31, 3853180u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); //addu $a1, $zero, $zero
        // Writes 0 into the 12-bit field at bits 6-17. A value this small never takes the branch
        // that sets bit 24.
        sub_003ACD38(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        ctx->SetU64(31, 3853192u);
        ctx->SetS32(5, 1);
        // Sets bit 4; the two calls after this clear bit 1 and bits 18-23.
        sub_003ACDA8(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        ctx->SetU64(31, 3853204u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); //addu $a1, $zero, $zero
        sub_003ACDC8(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        ctx->SetU64(31, 3853216u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003ACDE8(ctx, ram);
        // 0x004A0000 + 0xFFFFF5B0 wraps in 32 bits to 0x0049F5B0, the counter word that is read
        // here and written back below.
        ctx->SetS32(4, unchecked((int)0x004A0000u));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0xFFFFF5B0u))));
        ctx->SetS32(5, 28);
        // Re-reads the flags word after the helpers changed it and sets bit 5; sub_003ACC28 clears
        // this bit instead.
        ctx->SetU64(3, (ctx->GetU64(3) | 0x00000020u));
        // object+4 receives the counter's old value and the counter is then stored plus one. For
        // example, a counter of 7 gives object+4 = 7 and leaves the counter at 8.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x00000004u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(2, (ctx->GetS32(2) + 1));
        // Register 5 was loaded with 28 above and serves as the value compared against.
        bool zero1 = ctx->GetU64(17) == ctx->GetU64(5);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0xFFFFF5B0u), ctx->GetU32(2));
        // takeOther ends up true only when s1 is none of 28, 43 and 44. For example, s1 = 43 makes
        // zero5 true and stays on the clear path, while s1 = 10 takes the list path.
        bool takeOther = false;
        if (!zero1)
        {
            ctx->SetS32(2, 43);
            bool zero5 = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetS32(2, 44);
            takeOther = !zero5 && !(ctx->GetU64(17) == ctx->GetU64(2));
        }
        if (!takeOther)
        {
            // For 28, 43 and 44, bit 2 is cleared and the object is put on no list.
            ctx->SetU64(31, 3853284u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
            sub_003ACE28(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        }
        else
        {
            // Bit 2 is set first, and sub_003ACF28 clears it again when the list is full. After
            // this branch, bit 2 therefore shows whether the object was appended.
            ctx->SetU64(31, 3853300u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
            sub_003ACE18(ctx, ram);
            ctx->SetS32(2, unchecked((int)0x004A0000u));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a1, $s0, $zero
            ctx->SetU64(31, 3853316u);
            // Register 4 receives the pointer stored at 0x0049DF74 (0x004A0000 + 0xFFFFDF74
            // wrapped), not that address itself, and register 5 carries the object.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFDF74u))));
            sub_003ACF28(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        }
        ctx->SetU64(31, 3853328u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Both paths finish by clearing bit 24 through sub_003ACD00 with argument 0.
        sub_003ACD00(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $v0, $s0, $zero
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x00000020u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The frame is released by the same 48 bytes it was opened with, so the caller's stack
        // pointer is restored.
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same field setup and counter stamp as sub_003ACB48, with the caller's register
    /// 5 passed straight to sub_003ACD88. It differs in that bit 5 is cleared, bits 24 and 2 are
    /// both cleared, and no list is touched. The object address is returned in register 2.
    /// </summary>
    public static void sub_003ACC28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACC28u, ctx, ram)) return;
        // The 32-byte frame holds ra at sp and s0 at sp+16; no s1 is kept because register 5 is
        // used only by the first call.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFE0u)));
        ctx->SetS32(2, unchecked((int)0x004F0000u));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x00000010u), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + 5064));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); //addu $s0, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3853384u);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x00000008u), ctx->GetU32(2));
        sub_003ACD88(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        ctx->SetU64(31, 3853396u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); //addu $a1, $zero, $zero
        sub_003ACD38(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        ctx->SetU64(31, 3853408u);
        ctx->SetS32(5, 1);
        sub_003ACDA8(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        ctx->SetU64(31, 3853420u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); //addu $a1, $zero, $zero
        sub_003ACDC8(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        ctx->SetU64(31, 3853432u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003ACDE8(ctx, ram);
        // Register 7 keeps 0x004A0000 so that the counter at 0x0049F5B0 can be read and later
        // written back through the same base.
        ctx->SetS32(7, unchecked((int)0x004A0000u));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 0xFFFFF5B0u))));
        // -33 is 0xFFFFFFDF, the mask that clears bit 5 of the flags word read just above.
        ctx->SetS32(2, -33);
        ctx->SetU64(6, (ctx->GetU64(6) & ctx->GetU64(2)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        // As in sub_003ACB48, the counter's old value goes to object+4 and the incremented value
        // goes back to the counter.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x00000004u), ctx->GetU32(3));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
        ctx->SetS32(3, (ctx->GetS32(3) + 1));
        ctx->SetU64(31, 3853480u);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 0xFFFFF5B0u), ctx->GetU32(3));
        // Clears bit 24; the next call then clears bit 2 without any condition.
        sub_003ACD00(ctx, ram);
        ctx->SetU64(31, 3853488u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $a0, $s0, $zero
        sub_003ACE28(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); //addu $v0, $s0, $zero
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x004F13C8 into the word at register 4 + 8. Only when bit 0 of register 5 is set does
    /// it then call sub_003C0480, with register 4 unchanged and register 5 reduced to 1.
    /// </summary>
    public static void sub_003ACCC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACCC8u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
        ctx->SetS32(2, unchecked((int)0x004F0000u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (ctx->GetS32(2) + 5064));
        ctx->SetU64(5, (ctx->GetU64(5) & 0x00000001u));
        // The test is taken before the store, but the store happens on both outcomes. For example,
        // register 5 = 2 masks to 0 and skips the call, while 3 masks to 1 and makes it.
        bool zero3 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0x00000008u), ctx->GetU32(2));
        if (!zero3)
        {
            ctx->SetU64(31, 3853548u);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets bit 24 of the word at register 4 to 1 when register 5 is non-zero and to 0 otherwise,
    /// leaving the other 31 bits alone. sub_003ACD38 also sets this bit when it clamps.
    /// </summary>
    public static void sub_003ACD00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACD00u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        // 0xFEFF0000 | 0xFFFF forms the mask 0xFEFFFFFF, and the 0/1 flag shifted by 24 is either
        // 0 or 0x01000000.
        ctx->SetS32(3, unchecked((int)0xFEFF0000u));
        ctx->SetU64(5, (ulong)((ctx->GetU64(0) < ctx->GetU64(5)) ? 1 : 0));
        ctx->SetU64(3, (ctx->GetU64(3) | 0x0000FFFFu));
        ctx->SetS32(5, unchecked((int)((int)(uint)ctx->GetU32(5) << 24)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bits 25-31 of the word at register 4, the field written by sub_003ACD88. The logical
    /// shift keeps the result within 0..127.
    /// </summary>
    public static void sub_003ACD28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACD28u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 25))); //srl $v0, $v0, 25
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes register 5 into bits 6-17 of the word at register 4. Values of 4096 or more (compared
    /// unsigned on 64 bits) first set bit 24 and are clamped to 4095. For example, 5000 stores 4095
    /// with bit 24 set, while 100 stores 100 and leaves bit 24 as it was.
    /// </summary>
    public static void sub_003ACD38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACD38u, ctx, ram)) return;
        // zero5 is true when the value fits, so the block below runs only for the overflow case.
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 4096) ? 1 : 0));
        bool zero5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The word address is kept in register 6 because register 4 is reused for the bit-24
        // constant and the shifted field.
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (!zero5)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(3, unchecked((int)0xFEFF0000u));
            ctx->SetU64(3, (ctx->GetU64(3) | 0x0000FFFFu));
            ctx->SetS32(4, 16777216); //lui $a0, 256
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            ctx->SetS32(5, 4095);
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        // 0xFFFC0000 | 0x3F forms 0xFFFC003F, which clears bits 6-17 before the new field is ORed
        // in.
        ctx->SetS32(3, unchecked((int)0xFFFC0000u));
        ctx->SetU64(4, (ctx->GetU64(5) & 0x00000FFFu));
        ctx->SetU64(3, (ctx->GetU64(3) | 0x0000003Fu));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetS32(4, unchecked((int)((int)(uint)ctx->GetU32(4) << 6)));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces bits 25-31 of the word at register 4 with the low 7 bits of register 5 and keeps
    /// bits 0-24 through the mask 0x01FFFFFF. For example, 3 places 0x06000000, and 130 keeps only
    /// 2 because its high bit shifts out of the 32 bits.
    /// </summary>
    public static void sub_003ACD88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACD88u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(3, 33488896); //lui $v1, 511
        ctx->SetU64(3, (ctx->GetU64(3) | 0x0000FFFFu));
        ctx->SetS32(5, unchecked((int)((int)(uint)ctx->GetU32(5) << 25)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets bit 4 of the word at register 4 to 1 when register 5 is non-zero and to 0 otherwise;
    /// sub_003ACE70 reads this bit back inverted.
    /// </summary>
    public static void sub_003ACDA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACDA8u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetU64(5, (ulong)((ctx->GetU64(0) < ctx->GetU64(5)) ? 1 : 0));
        ctx->SetS32(3, unchecked((int)0xFFFFFFEFu));
        ctx->SetS32(5, unchecked((int)((int)(uint)ctx->GetU32(5) << 4)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern as the bit-4 setter, applied to bit 1 with the mask 0xFFFFFFFD.
    /// </summary>
    public static void sub_003ACDC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACDC8u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetU64(5, (ulong)((ctx->GetU64(0) < ctx->GetU64(5)) ? 1 : 0));
        ctx->SetS32(3, unchecked((int)0xFFFFFFFDu));
        ctx->SetS32(5, unchecked((int)((int)(uint)ctx->GetU32(5) << 1)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces bits 18-23 with the low 6 bits of register 5 using the mask 0xFF03FFFF. For
    /// example, 0x45 masks to 5 and lands as 0x00140000.
    /// </summary>
    public static void sub_003ACDE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACDE8u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(3, unchecked((int)0xFF030000u));
        ctx->SetU64(5, (ctx->GetU64(5) & 0x0000003Fu));
        ctx->SetU64(3, (ctx->GetU64(3) | 0x0000FFFFu));
        ctx->SetS32(5, unchecked((int)((int)(uint)ctx->GetU32(5) << 18)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets bit 2 of the word at register 4; sub_003ACE28 and the full-list path of sub_003ACF28
    /// clear it.
    /// </summary>
    public static void sub_003ACE18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACE18u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetU64(2, (ctx->GetU64(2) | 0x00000004u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears bit 2 of the word at register 4 with the mask 0xFFFFFFFB.
    /// </summary>
    public static void sub_003ACE28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACE28u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(3, unchecked((int)0xFFFFFFFBu));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 when bit 4 of the word at register 4 is clear and 0 when it is set. The arithmetic
    /// shift brings sign bits in from the left, but the &amp; 1 discards them.
    /// </summary>
    public static void sub_003ACE70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACE70u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(2, (ctx->GetS32(2) >> 4));
        ctx->SetU64(2, (ctx->GetU64(2) & 0x00000001u));
        ctx->SetU64(2, (ctx->GetU64(2) ^ 1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends register 5 to the list at register 4, laid out as a limit at +0, a count at +4 and
    /// an array pointer at +8. With room, it stores the value at array + count*4 and writes back
    /// count + 1. For example, limit 16 and count 3 store at array+12 and leave count at 4. When
    /// full, nothing is stored, and bit 2 of the word that register 5 points to is cleared instead.
    /// </summary>
    public static void sub_003ACF28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACF28u, ctx, ram)) return;
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 0x00000004u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        // This is a signed compare of the sign-extended words, so a count equal to the limit takes
        // the full branch.
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 0x00000008u))));
        }
        else
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(3, unchecked((int)0xFFFFFFFBu));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The index is multiplied by 4 because each entry is a 32-bit word.
        ctx->SetS32(3, unchecked((int)((int)(uint)ctx->GetU32(4) << 2)));
        ctx->SetS32(4, (ctx->GetS32(4) + 1));
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 0x00000004u), ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at register 4 plus 8 in register 2; sub_003ACF88 computes the same value.
    /// </summary>
    public static void sub_003ACF70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACF70u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(2, (ctx->GetS32(2) + 8));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003ACF88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACF88u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(2, (ctx->GetS32(2) + 8));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the caller's argument registers unchanged to sub_003A7668 inside a 16-byte frame that
    /// saves only ra, and register 2 stays as that callee left it.
    /// </summary>
    public static void sub_003ACF98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACF98u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3854248u);
        sub_003A7668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003AD6B8 and treats its register 2 result as an object address. It sets bit 0 in
    /// one of that object's words, chosen by the byte at 0x0050A742 (0x00510000 + 0xFFFFA742
    /// wrapped): 4 selects object+4, 0 selects object+0, and any other value changes nothing. The
    /// object address is returned in register 2.
    /// </summary>
    public static void sub_003ACFC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ACFC8u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3854296u);
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, 4);
        ctx->SetS32(2, unchecked((int)0x00510000u));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA742u))));
        // For example, a byte of 4 sets bit 0 of object+4, while a byte of 2 fails both tests and
        // writes nothing.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x00000004u))));
            ctx->SetU64(2, (ctx->GetU64(2) | 0x00000001u));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0x00000004u), ctx->GetU32(2));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            // zero7 is true when the byte is non-zero, so the write below runs only for a byte of
            // 0.
            bool zero7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!zero7)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetU64(2, (ctx->GetU64(2) | 0x00000001u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        // Register 4 still holds the object address on every path, so it becomes the result.
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003AD7F8 with the caller's arguments, keeping register 5 in s0 inside a 32-byte
    /// frame. If the call returns non-zero, it clears bit 0 of a word in that register-5 object,
    /// chosen by the same byte at 0x0050A742 that sub_003ACFC8 uses: 4 picks object+4 and 0 picks
    /// object+0.
    /// </summary>
    public static void sub_003AD028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AD028u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFE0u)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x00000010u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3854396u);
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_003AD7F8(ctx, ram);
        bool zero8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)0x00510000u));
        // A zero result from sub_003AD7F8 skips every write.
        if (!zero8)
        {
            ctx->SetS32(3, 4);
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA742u))));
            bool zero9 = !(ctx->GetU64(2) == ctx->GetU64(3));
            // 0xFFFFFFFE is the mask that clears only bit 0 of the chosen word.
            ctx->SetS32(3, unchecked((int)0xFFFFFFFEu));
            if (!zero9)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x00000004u))));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x00000004u), ctx->GetU32(2));
            }
            else if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(3, unchecked((int)0xFFFFFFFEu));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
