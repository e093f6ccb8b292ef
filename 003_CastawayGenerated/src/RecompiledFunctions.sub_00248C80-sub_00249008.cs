/*
 * Implements small routines over an emulated CPU context and guest RAM. Each method first calls
 * RuntimeDispatcher.CheckEntry with its own address and skips its body when that returns true.
 * Otherwise it takes arguments from registers 4 to 7 (or floating registers 12 and 13) and reads
 * and writes bytes, halfwords and words through Ps2Memory. Any result goes in register 2, and most
 * methods finish by handing register 31 to RuntimeDispatcher.OnReturn. Most routines treat
 * register 4 as a record of two or three bytes or of 32-bit fields. Routines that call out first
 * save register 31 in a stack frame taken from register 29 and restore both registers before
 * returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Compares the two-byte records at registers 4 and 5 as signed bytes, first byte first.
    /// Register 2 becomes 1 when the record at register 4 sorts lower, else 0. Example: {2,5}
    /// against {2,7} ties on the first byte, so the second bytes decide and 5 &lt; 7 gives 1. {3,0}
    /// against {2,9} gives 0 without reading the second bytes.
    /// </summary>
    public static void sub_00248C80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248C80u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        // Register 2 is 1 when the first byte at register 4 is smaller. t0 keeps that outcome
        // because register 2 is reused below.
        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(3) ? 1 : 0));
        var t0 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 7 starts at zero (register 0 is the zero register, so adding it copies). It
        // becomes 1 only when a byte comparison finds a smaller value.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        var t1 = t0;
        if (!t0)
        {
            // The second bytes are consulted only on an exact tie of the first. A larger first
            // byte leaves t1 false and the result 0.
            if (ctx->GetU64(6) == ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                t1 = ctx->GetU64(2) != ctx->GetU64(0);
            }
        }
        if (t1)
        {
            ctx->SetS32(7, 1);
        }
        // Copies register 7 into register 2, the return value.
        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds the byte pair at register 5 into the byte pair at register 4 in place and returns the
    /// register 4 address in register 2. Bytes are read unsigned and each sum is truncated on
    /// store, so 250 + 10 stores 4 with no carry into the next byte.
    /// </summary>
    public static void sub_00248CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248CC0u, ctx, ram))
        {
            return;
        }
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
        // The second source byte is read after the first store. If register 5 is one byte below
        // register 4, this read sees the byte just written.
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1));
        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1, (byte)ctx->GetU32(7));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same in-place pattern as sub_00248CC0 but subtracting. Each byte at register 4 becomes
    /// itself minus the matching byte at register 5, wrapping modulo 256, so 3 - 5 stores 254.
    /// </summary>
    public static void sub_00248CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248CE8u, ctx, ram))
        {
            return;
        }
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1));
        ctx->SetS32(7, ctx->GetS32(7) - ctx->GetS32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1, (byte)ctx->GetU32(7));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a three-byte record at register 4. Its first two bytes are the signed sums of the
    /// matching bytes at registers 5 and 6, and its third byte is copied from register 5. A sum
    /// that does not fit a signed byte is stored as 0 instead of wrapping. Register 2 returns the
    /// register 4 address.
    /// </summary>
    public static void sub_00248D10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248D10u, ctx, ram))
        {
            return;
        }
        // All five source bytes are loaded before the first store, so the destination may overlap
        // either source.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 1));
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(9, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2));
        // Shifting left 24 and then arithmetic right 24 gives the stored low byte read back as
        // signed. For 100 + 50 = 150 that is -106, which differs from 150, so the first byte is
        // cleared. A sum of 10 + 20 = 30 is kept unchanged.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(7));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        var t1 = ctx->GetU64(2) == ctx->GetU64(3);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 1, (byte)ctx->GetU32(6));
        if (!t1)
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(0));
        }
        // The second sum is checked the same way: the stored byte is read back as signed and
        // compared with the full sum in register 6.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1));
        if (ctx->GetU64(2) != ctx->GetU64(6))
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 1, (byte)ctx->GetU32(0));
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 2, (byte)ctx->GetU32(9));
        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds two 32-bit words from the signed bytes at register 5, each shifted left four bits
    /// with bit 3 set. It writes them to register 4 as eight bytes, first the word from the first
    /// byte and then the word from the second. Example: byte 3 gives 56 and byte -1 gives -8.
    /// Register 2 returns register 4.
    /// </summary>
    public static void sub_00248D78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248D78u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1));
        // A 16-byte stack frame holds the two words so they can be moved as one doubleword. The
        // frame is released before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
        ctx->SetU64(6, ctx->GetU64(6) | 8);
        ctx->SetU64(3, ctx->GetU64(3) | 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        // The left/right load and store pairs move the eight stack bytes through register 3
        // without requiring register 4 to be eight-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the first byte at register 4, sign-extended, in register 2. sub_00248DC0 does the
    /// same for the second byte.
    /// </summary>
    public static void sub_00248DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248DB8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00248DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248DC0u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the two signed bytes at register 4 as full 32-bit words at the addresses in registers
    /// 5 and 6. The first value is left in register 2 and the second in register 3.
    /// </summary>
    public static void sub_00248DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248DC8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low byte of register 5 as the first byte at register 4 and returns that byte
    /// sign-extended. For 511, the byte 255 is stored and -1 is returned. sub_00248DF8 does the
    /// same for the second byte.
    /// </summary>
    public static void sub_00248DE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248DE8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)ctx->GetU32(5) << 24);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(5));
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00248DF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248DF8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)ctx->GetU32(5) << 24);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1, (byte)ctx->GetU32(5));
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the first two bytes at register 4 from the low bytes of registers 5 and 6. sub_00248E18
    /// also sets the third byte from register 7. Neither method sets register 2.
    /// </summary>
    public static void sub_00248E08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248E08u, ctx, ram))
        {
            return;
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1, (byte)ctx->GetU32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00248E18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248E18u, ctx, ram))
        {
            return;
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2, (byte)ctx->GetU32(7));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(5));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1, (byte)ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Converts the floats in F12 and F13 to integers with Ps2Float.CvtWS and stores their low
    /// bytes as the first and second bytes at register 4. The low byte of register 5 becomes the
    /// third byte. The converted values stay in registers 2 and 3.
    /// </summary>
    public static void sub_00248E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248E30u, ctx, ram))
        {
            return;
        }
        // Each conversion passes through FPU register 0 before reaching a general register, so FPU
        // register 0 is overwritten.
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[12]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2, (byte)ctx->GetU32(5));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[13]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1, (byte)ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets only the third byte at register 4, from register 5.
    /// </summary>
    public static void sub_00248E50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248E50u, ctx, ram))
        {
            return;
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2, (byte)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low byte of register 2, whatever it holds on entry, as the third byte at register
    /// 4. It then runs sub_00248E60 with the same registers, which performs the return, so this
    /// method has no OnReturn of its own.
    /// </summary>
    public static void sub_00248E58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248E58u, ctx, ram))
        {
            return;
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2, (byte)ctx->GetU32(2));
        sub_00248E60(ctx, ram);
    }

    /// <summary>
    /// Calls a function chosen through the record at register 4 and returns whatever that function
    /// leaves. If the signed halfword at offset 2 is negative, the target is the word at offset 4,
    /// and the callee's register 4 is the word at offset 8 plus the halfword at offset 0. Otherwise
    /// the halfword at offset 2 selects an eight-byte table entry. The target is then the entry's
    /// second word, and the entry's first halfword is also added to the offset. Registers 6 to 8
    /// are overwritten with the record, the selector and the base word.
    /// </summary>
    public static void sub_00248E60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248E60u, ctx, ram))
        {
            return;
        }
        // The 32-byte frame saves register 31 at offset 16, because the indirect call replaces it.
        // Its low eight bytes serve as scratch for the table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        var t0 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!t0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            // The table address is the word read at the base plus the halfword at offset 4, and
            // the entry is the eight bytes ending at table + 8 × selector. Example: selector 2,
            // base 4096 and halfword 16 read the table pointer from 4112 and the entry from table
            // + 8 to table + 15.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Adding 4294967295 and 4294967288 wraps in 32 bits, so these address the last and
            // first bytes of the entry, one and eight below register 3.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The entry's second word becomes the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        var t1 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!t1)
        {
            // The halfword at the bottom of the saved entry, made of its first two bytes, is added
            // to the record's offset halfword.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var t2 = ctx->GetU32(3);
        // Register 31 is set to a fixed value before the call so the callee returns through it.
        // The saved value is reloaded right after the call.
        ctx->SetU64(31, 2395848);
        // The callee's register 4 is the base word from offset 8 plus the computed offset,
        // replacing the record pointer.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same dispatch as sub_00248E60, but with the record copy in register 5, the
    /// selector in register 6 and the base word in register 7. As a result, register 5 reaches the
    /// callee as the record pointer instead of the caller's value. Register 31 gets its own fixed
    /// value before the call.
    /// </summary>
    public static void sub_00248ED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248ED8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        var t0 = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!t0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        }
        var t1 = ctx->GetS64(6) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!t1)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 2395968);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a fixed 32-bit value, built from two constants in register 2, into offset 144 of the
    /// record at register 4. It then calls sub_002BB530 with register 4 still pointing at the
    /// record. Register 31 is saved in a 16-byte frame around that call and restored before
    /// returning.
    /// </summary>
    public static void sub_00248F50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248F50u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 3 takes a copy of the record pointer and serves as the base for the store.
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -17136);
        ctx->SetU64(31, 2396012);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 144, ctx->GetU32(2));
        sub_002BB530(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at offset 148 of the record at register 4, but a value of -1 is replaced
    /// by the record's first word minus one. It then writes halfword 1 at a fixed address. Example:
    /// a first word of 10 with register 5 = -1 leaves 9 at offset 148.
    /// </summary>
    public static void sub_00248F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248F78u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, -1);
        var t0 = ctx->GetU64(5) != ctx->GetU64(2);
        // The plain store always runs, and the -1 case overwrites it afterwards.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 148, ctx->GetU32(5));
        if (!t0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 148, ctx->GetU32(2));
        }
        // The fixed halfword write happens on both paths and leaves register 2 holding 1.
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 10408, (ushort)ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the low 16 bits of register 5, sign-extended, and ignores register 4. For example,
    /// 98304 keeps 32768 and becomes -32768.
    /// </summary>
    public static void sub_00248FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248FB8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)ctx->GetU32(5) << 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 8 of the record at register 4 into register 2. sub_00248FD0 writes
    /// register 5 to the same field.
    /// </summary>
    public static void sub_00248FC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248FC8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00248FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248FD0u, ctx, ram))
        {
            return;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 12. sub_00248FE0 writes register 5 there.
    /// </summary>
    public static void sub_00248FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248FD8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00248FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248FE0u, ctx, ram))
        {
            return;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 16. sub_00248FF0 writes register 5 there.
    /// </summary>
    public static void sub_00248FE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248FE8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00248FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248FF0u, ctx, ram))
        {
            return;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 20 of the record at register 4 into register 2.
    /// </summary>
    public static void sub_00248FF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00248FF8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 24 into register 2.
    /// </summary>
    public static void sub_00249000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00249000u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at offset 28 into register 2.
    /// </summary>
    public static void sub_00249008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00249008u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
