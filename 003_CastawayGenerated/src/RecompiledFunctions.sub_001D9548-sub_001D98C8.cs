/*
 * Reads and updates fields of a structure whose address arrives in register 4, putting results in
 * register 2 and leaving through the address in register 31. Most methods pair up around the
 * 16-bit word at offset 272: getters shift one bit down to bit 0, and setters clear that bit,
 * store, then set it and store again when register 5 differs from register 0. Others read or write
 * signed halfwords at offsets 6, 276 and 278, compute addresses in a 16-byte-stride layout
 * starting 8 bytes into the structure, or call through an address stored in such an entry. Every
 * method first calls RuntimeDispatcher.CheckEntry with a number equal to the hex suffix of its
 * name and skips its whole body when that returns true.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Setter for bit 3 of the word at register 4 + 272, driven by whether register 5 differs from
    /// register 0.
    /// </summary>
    public static unsafe void sub_001D9548(CpuContext* ctx, byte* ram)
    {
        // 1938760 is 0x1D9548, the suffix of the method name; when CheckEntry returns true both
        // the body and the OnReturn call are skipped.
        if (RuntimeDispatcher.CheckEntry(1938760, ctx, ram)) return;

        // The halfword is zero-extended, so bits above 15 of register 2 are 0 before masking.
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        // 65527 is 0xFFF7, which clears only bit 3 and keeps the other 15 bits.
        ctx->SetU64(2, ctx->GetU64(2) & 65527UL);
        // The test is taken from register 5 before any store happens.
        bool _node2groupcond6 = ctx->GetU64(5) == ctx->GetU64(0);
        // The cleared word is stored unconditionally, so when register 5 equals register 0 the bit
        // ends up 0; for example, 0x00FF is stored as 0x00F7.
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node2groupcond6)
        {
            // When register 5 differs, bit 3 is ORed back in and the word is stored a second time,
            // so 0x00F7 becomes 0x00FF; the second store is what remains in memory.
            ctx->SetU64(2, ctx->GetU64(2) | 8UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        // Control returns to the address in register 31, and register 2 still holds the word that
        // was written.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Getter that returns bit 4 of the word at offset 272 as 0 or 1 in register 2; the setter for
    /// bit 4 is sub_001D9578.
    /// </summary>
    public static unsafe void sub_001D9568(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938792, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        // >>> is an unsigned shift, so no sign bits enter from the left.
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 4);
        // Keeps only bit 0; for example, 0x0031 shifted right by 4 is 3, and 3 & 1 is 1.
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Uses the same clear-then-conditionally-set sequence as sub_001D9548, but for bit 4: 65519 is
    /// 0xFFEF and 16 is 0x10.
    /// </summary>
    public static unsafe void sub_001D9578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938808, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65519UL);
        bool _node14groupcond16 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node14groupcond16)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 16UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the inverse of bit 6: 1 when bit 6 is clear and 0 when it is set.
    /// </summary>
    public static unsafe void sub_001D9598(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938840, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 6);
        // The XOR flips only bit 0 before the mask; for word 0x0040 the shift gives 1, the XOR
        // gives 0, and the result is 0.
        ctx->SetU64(2, ctx->GetU64(2) ^ 1uL);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 6 with inverted sense, matching the inverted getter sub_001D9598: 65471 is
    /// 0xFFBF, and the bit is set only when register 5 equals register 0.
    /// </summary>
    public static unsafe void sub_001D95B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938864, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65471UL);
        // This negation combines with the negation in the if, so the OR runs exactly when register
        // 5 equals register 0.
        bool _node21groupcond23 = !(ctx->GetU64(5) == ctx->GetU64(0));
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node21groupcond23)
        {
            // Example: with register 5 = 0 and word 0x0000, the word is stored as 0x0000 and then
            // as 0x0040, after which sub_001D9598 returns 1.
            ctx->SetU64(2, ctx->GetU64(2) | 64UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 13 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D95D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938896, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 13);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 13: 57343 is 0xDFFF and 8192 is 0x2000.
    /// </summary>
    public static unsafe void sub_001D95E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938912, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 57343UL);
        bool _node28groupcond30 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node28groupcond30)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 8192UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 5 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D9600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938944, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 5);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 5: 65503 is 0xFFDF and 32 is 0x20.
    /// </summary>
    public static unsafe void sub_001D9610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938960, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65503UL);
        bool _node35groupcond37 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node35groupcond37)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 32UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 14 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D9630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1938992, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 14);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 14: 49151 is 0xBFFF and 16384 is 0x4000.
    /// </summary>
    public static unsafe void sub_001D9640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939008, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 49151UL);
        bool _node42groupcond44 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node42groupcond44)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 16384UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 15 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D9660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939040, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        // No mask is needed here: the word was zero-extended from 16 bits, so a shift of 15 leaves
        // only bit 15, which is 0 or 1.
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 15);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// The body only returns, and register 2 is not written, so the caller sees whatever register 2
    /// already held.
    /// </summary>
    public static unsafe void sub_001D9670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939056, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Performs the same bit-15 read as sub_001D9660.
    /// </summary>
    public static unsafe void sub_001D9678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939064, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 15);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns without touching any register or memory.
    /// </summary>
    public static unsafe void sub_001D9688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939080, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Performs the same bit-15 read as sub_001D9660.
    /// </summary>
    public static unsafe void sub_001D9690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939088, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 15);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 15: 32767 is 0x7FFF and 32768 is 0x8000.
    /// </summary>
    public static unsafe void sub_001D96A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939104, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 32767UL);
        bool _node51groupcond53 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node51groupcond53)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Performs the same bit-15 read as sub_001D9660.
    /// </summary>
    public static unsafe void sub_001D96C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939136, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 15);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns without touching any register or memory.
    /// </summary>
    public static unsafe void sub_001D96D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939152, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the signed halfword at register 4 + 278.
    /// </summary>
    public static unsafe void sub_001D96D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939160, ctx, ram)) return;

        // The (short) cast sign-extends the value, so a stored 0xFFFF comes back as -1, not 65535.
        ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(4) + 278u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stores register 5 into the halfword at offset 278, which sub_001D96D8 reads back.
    /// </summary>
    public static unsafe void sub_001D96E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939168, ctx, ram)) return;

        // The cast drops the upper bits of register 5, so 0x12345 is stored as 0x2345 and reads
        // back as 9029.
        Write16(ctx, ram, ctx->GetU32(4) + 278u, (ushort)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 7 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D96E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939176, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 7);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 7: 65407 is 0xFF7F and 128 is 0x80.
    /// </summary>
    public static unsafe void sub_001D96F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939192, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65407UL);
        bool _node5groupcond7 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node5groupcond7)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 128UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 8 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D9718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939224, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 8);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 8: 65279 is 0xFEFF and 256 is 0x100.
    /// </summary>
    public static unsafe void sub_001D9728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939240, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65279UL);
        bool _node12groupcond14 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node12groupcond14)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 256UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 9 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D9748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939272, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 9);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 9: 65023 is 0xFDFF and 512 is 0x200.
    /// </summary>
    public static unsafe void sub_001D9758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939288, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65023UL);
        bool _node19groupcond21 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node19groupcond21)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 512UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 10 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D9778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939320, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 10);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 10: 64511 is 0xFBFF and 1024 is 0x400.
    /// </summary>
    public static unsafe void sub_001D9788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939336, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 64511UL);
        bool _node26groupcond28 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node26groupcond28)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 1024UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns bit 11 of the word at offset 272.
    /// </summary>
    public static unsafe void sub_001D97A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939368, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 11);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Setter for bit 11: 63487 is 0xF7FF and 2048 is 0x800.
    /// </summary>
    public static unsafe void sub_001D97B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939384, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 63487UL);
        bool _node33groupcond35 = ctx->GetU64(5) == ctx->GetU64(0);
        Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!_node33groupcond35)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 2048UL);
            Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Performs the same bit-15 read as sub_001D9660.
    /// </summary>
    public static unsafe void sub_001D97D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939416, ctx, ram)) return;

        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >>> 15);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns without touching any register or memory.
    /// </summary>
    public static unsafe void sub_001D97E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939432, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 when the signed halfword at offset 276 is at least 100, and 0 otherwise.
    /// </summary>
    public static unsafe void sub_001D97F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939440, ctx, ram)) return;

        ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(4) + 276u));
        // The comparison is signed after sign extension, so a stored 0xFFF6 (-10) counts as below
        // 100.
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 100) ? 1 : 0));
        // Flips the less-than result: 99 gives 1 and then 0, while 100 gives 0 and then 1.
        ctx->SetU64(2, ctx->GetU64(2) ^ 1uL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Puts the constant 16 in register 2 and touches nothing else.
    /// </summary>
    public static unsafe void sub_001D9800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939456, ctx, ram)) return;

        ctx->SetS32(2, 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns register 4 + 16 × register 5 + 16 in register 2.
    /// </summary>
    public static unsafe void sub_001D9808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939464, ctx, ram)) return;

        // Register 5 is overwritten with 16 × index + 8 and keeps that value after the return; the
        // shift stays within 32 bits, so an index of 0x10000000 or more loses its high bits.
        ctx->SetS32(5, (int)(ctx->GetU32(5)) << 4);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        // Example: with register 4 = 0x1000 and register 5 = 2, register 5 becomes 40 and register
        // 2 becomes 0x1000 + 40 + 8 = 0x1030.
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Works like sub_001D9808 but adds 6 at the end, giving register 4 + 16 × index + 14; index 2
    /// from 0x1000 gives 0x102E.
    /// </summary>
    public static unsafe void sub_001D9820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939488, ctx, ram)) return;

        ctx->SetS32(5, (int)(ctx->GetU32(5)) << 4);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + 6);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Works like sub_001D9808 but adds 4 at the end, giving register 4 + 16 × index + 12; index 2
    /// from 0x1000 gives 0x102C.
    /// </summary>
    public static unsafe void sub_001D9838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939512, ctx, ram)) return;

        ctx->SetS32(5, (int)(ctx->GetU32(5)) << 4);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns register 4 + 16 × index + 8 using only register 2 as scratch, so register 5 is left
    /// unchanged; index 0 gives register 4 + 8.
    /// </summary>
    public static unsafe void sub_001D9868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939560, ctx, ram)) return;

        ctx->SetS32(2, (int)(ctx->GetU32(5)) << 4);
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Performs the same computation as sub_001D9868.
    /// </summary>
    public static unsafe void sub_001D9878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939576, ctx, ram)) return;

        ctx->SetS32(2, (int)(ctx->GetU32(5)) << 4);
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls through an address held in a record reached from entry register 5, after adjusting
    /// register 4 by a signed offset stored beside that address.
    /// </summary>
    public static unsafe void sub_001D9888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939592, ctx, ram)) return;

        // Opens a 16-byte stack frame and saves register 31 there, because register 31 is replaced
        // before the indirect call and must be restored for the final return.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(5, (int)(ctx->GetU32(5)) << 4);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 2 becomes register 4 + 16 × index, so the load below reads register 4 + 16 ×
        // index + 8.
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        // Register 7 receives the 32-bit pointer stored in that entry, and offsets 32 and 36 are
        // then read from the record it points to.
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // Register 4 becomes register 4 + 16 × index + 8, which is adjusted below and then passed
        // to the callee.
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        // Register 6 is copied into register 5 by adding register 0 to it.
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        // Loads the sign-extended halfword at offset 32 of the record, which is added to register
        // 4 just before the call.
        ctx->SetS32(3, (short)Read16(ctx, ram, ctx->GetU32(7) + 32u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 36u));
        // The target is captured from register 2 before the call, so the callee may overwrite
        // register 2.
        uint _ra = ctx->GetU32(2);
        // 1939640 is 0x1D98B8, which lies within this method's own address range; it is placed in
        // register 31 for the duration of the call.
        ctx->SetU64(31, 1939640UL);
        // Example: an entry address of 0x2008 with a stored offset of -8 passes 0x2000 in register
        // 4.
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(_ra, ctx, ram);
        // Reloads the caller's return address from the frame and releases the 16 bytes before
        // returning.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the signed halfword at register 4 + 6, sign-extended into register 2.
    /// </summary>
    public static unsafe void sub_001D98C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1939656, ctx, ram)) return;

        ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(4) + 6u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
