/*
 * Small routines that work on one record, whose address arrives in register 4. A second argument,
 * when used, arrives in register 5, and results come back in register 2. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run its body, then leaves through OnReturn with the
 * address held in register 31. The record keeps a word at offset 0, plain fields at 8 to 36, a
 * begin/end pair at 40/44, a flag word at 56 using bits 0 to 4, and sub-parts at offsets 4 and 60.
 * sub_002491A8 fills these in, sub_00249318 walks the 40/44 range, and sub_00249260 tears the
 * record down, which must happen last.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Setter: stores the 32-bit value from register 5 into the record field at offset 28 and
    /// returns nothing in register 2.
    /// </summary>
    public static unsafe void sub_00249010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396176, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)28, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at offset 32 and zeroes offset 36, so the field at 36 (set to 1 by
    /// sub_002491A8) is cleared whenever 32 is replaced; sub_00249028 sets 36 alone.
    /// </summary>
    public static unsafe void sub_00249018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396184, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)32, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)36, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00249028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396200, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)36, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets or clears bit 0 of the flag word at offset 56 from register 5. The -2 mask (all bits
    /// but bit 0) clears the bit and the cleared word is always stored; only a nonzero register 5
    /// sets the bit and stores again. The test covers all 64 bits, so 2 or 0x100000000 counts as
    /// true, not just 1.
    /// </summary>
    public static unsafe void sub_00249030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396208, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(3, (int)-2);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool b_2396224 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        if (!b_2396224)
        {
            ctx->SetU64(2, ctx->GetU64(2) | (uint)1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads bit 0 of the flag word into register 2, giving exactly 0 or 1.
    /// </summary>
    public static unsafe void sub_00249058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396248, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetU64(2, ctx->GetU64(2) & (uint)1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same two-store pattern as sub_00249030 for bit 1: mask -3 clears it, a nonzero register 5
    /// ORs in 2.
    /// </summary>
    public static unsafe void sub_00249068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396264, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(3, (int)-3);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool b_2396280 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        if (!b_2396280)
        {
            ctx->SetU64(2, ctx->GetU64(2) | (uint)2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 1 of the flag word: shift right by 1, then mask with 1. Example: word 22 (binary
    /// 10110) gives 11 after the shift, and 11 &amp; 1 = 1.
    /// </summary>
    public static unsafe void sub_00249090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396304, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & (uint)1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Two-store setter for bit 2: mask -5 clears it, OR 4 sets it when register 5 is nonzero.
    /// </summary>
    public static unsafe void sub_002490A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396320, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(3, (int)-5);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool b_2396336 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        if (!b_2396336)
        {
            ctx->SetU64(2, ctx->GetU64(2) | (uint)4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 2 of the flag word. Example: 22 &gt;&gt; 2 = 5, and 5 &amp; 1 = 1.
    /// </summary>
    public static unsafe void sub_002490C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396360, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetU64(2) & (uint)1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Two-store setter for bit 3: mask -9 clears it, OR 8 sets it when register 5 is nonzero.
    /// </summary>
    public static unsafe void sub_002490D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396376, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(3, (int)-9);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool b_2396392 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        if (!b_2396392)
        {
            ctx->SetU64(2, ctx->GetU64(2) | (uint)8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 3 of the flag word. Example: 22 &gt;&gt; 3 = 2, and 2 &amp; 1 = 0.
    /// </summary>
    public static unsafe void sub_00249100(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396416, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(2, ctx->GetU64(2) & (uint)1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Two-store setter for bit 4: mask -17 clears it, OR 16 sets it when register 5 is nonzero.
    /// </summary>
    public static unsafe void sub_00249110(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396432, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(3, (int)-17);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool b_2396448 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        if (!b_2396448)
        {
            ctx->SetU64(2, ctx->GetU64(2) | (uint)16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)56, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 4 of the flag word. Example: 22 &gt;&gt; 4 = 1, and 1 &amp; 1 = 1.
    /// </summary>
    public static unsafe void sub_00249138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396472, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)56));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & (uint)1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the address of the sub-part at offset 60 (register 4 plus 60), not a value read from
    /// memory.
    /// </summary>
    public static unsafe void sub_00249148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396488, ctx, ram)) return;
        ctx->SetS32(2, ctx->GetS32(4) + (int)60);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0: register 0 serves as the zero operand throughout, as in the copies written as x +
    /// register 0.
    /// </summary>
    public static unsafe void sub_00249150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396496, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2, the same way as sub_00249150.
    /// </summary>
    public static unsafe void sub_00249158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396504, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2, the same way as sub_00249150.
    /// </summary>
    public static unsafe void sub_00249160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396512, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed word at offset 0 of the record, then calls sub_003C0480 with the same record
    /// only when bit 0 of register 5 is set. This is the same tail sub_00249260 ends with.
    /// </summary>
    public static unsafe void sub_00249178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396536, ctx, ram)) return;
        // The fixed word is built in two steps, 4980736 plus -17560, giving 4963176.
        ctx->SetS32(2, 4980736);
        // A 16-byte frame holds register 31, because the nested call overwrites it with 2396572;
        // it is reloaded before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        ctx->SetS32(2, ctx->GetS32(2) + (int)-17560);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only bit 0 of register 5 decides the call; for example 2 has bit 0 clear, so no call is
        // made.
        ctx->SetU64(5, ctx->GetU64(5) & (uint)1);
        bool b_2396568 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!b_2396568)
        {
            ctx->SetU64(31, (ulong)2396572);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises a record at register 4 with register 5 as the value for offset 8, and returns
    /// the record address in register 2. Registers 16 to 19 and 31 are saved in a 96-byte frame so
    /// that the record pointer (16), register 5 (17), record+60 (18) and record+4 (19) survive the
    /// three nested calls.
    /// </summary>
    public static unsafe void sub_002491A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396584, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-96);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(16));
        // 4980736 - 17984 = 4962752 is stored at offset 0. This is the word sub_00249260 stores
        // first, before it replaces it with 4963176.
        ctx->SetS32(2, ctx->GetS32(2) + (int)-17984);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(17));
        ctx->SetS32(19, ctx->GetS32(16) + (int)4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(31, (ulong)2396644);
        ctx->SetS32(18, ctx->GetS32(16) + (int)60);
        // Initialises the sub-part at offset 4 (register 4 = record+4) before any other field is
        // written.
        sub_00261588(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)8, ctx->GetU32(17));
        ctx->SetS32(2, ctx->GetS32(16) + (int)40);
        // With register 2 at record+40, these three stores zero offsets 40, 48 and 44, so the
        // begin/end pair used by sub_00249318 starts empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)40, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, ctx->GetU32(0));
        ctx->SetU64(31, (ulong)2396672);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetU32(0));
        // Initialises the sub-part at offset 60. The store that follows puts the record's own
        // address at offset 80 (60 + 20).
        sub_001F92B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)20, ctx->GetU32(16));
        // -1 is stored at offset 16, while offsets 12, 20, 24, 28 and 32 are zeroed.
        ctx->SetS32(2, (int)-1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)12, ctx->GetU32(0));
        ctx->SetS32(6, (int)-65536);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)20, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)24, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)28, ctx->GetU32(0));
        // -65536 OR 65535 leaves the low 32 bits all set, so register 6 is -1 as a 32-bit value.
        // sub_0025EC88 gets record+4, 0 and this -1.
        ctx->SetU64(6, ctx->GetU64(6) | (uint)65535);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)32, ctx->GetU32(0));
        ctx->SetU64(31, (ulong)2396724);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)16, ctx->GetU32(2));
        sub_0025EC88(ctx, ram);
        ctx->SetS32(3, (int)1);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Offset 36 starts at 1 and the flag word at 56 at 0, so every accessor above reports 0
        // for a new record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)36, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)56, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetS32(29, ctx->GetS32(29) + (int)96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Tears down a record at register 4 in the reverse order of sub_002491A8. It handles the part
    /// at 60, then the block at offset 40, then the part at 4, and frees the record itself only
    /// when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_00249260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396768, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + (int)-17984);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // sub_0024DD98 receives record+60 and the constant 2.
        ctx->SetS32(4, ctx->GetS32(16) + (int)60);
        ctx->SetU64(31, (ulong)2396816);
        ctx->SetS32(5, (int)2);
        sub_0024DD98(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + (int)40);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)40));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)4));
        // The unsigned comparison of the begin word (offset 40) against the end word (offset 44)
        // picks one of two paths. Both paths load the begin word into register 4 afterwards.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + (int)4);
            bool b_2396852;
            // Register 3 steps forward 4 bytes at a time while it is still below the end word, and
            // nothing else changes. Example: begin 0x100, end 0x108 leaves register 3 at 0x10C.
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                b_2396852 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + (int)4);
            } while (b_2396852);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        // A zero begin word skips the call, so an empty record from sub_002491A8 never passes 0 to
        // sub_003C0540.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(16) + (int)4);
        }
        else
        {
            ctx->SetU64(31, (ulong)2396892);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + (int)4);
        }
        ctx->SetU64(31, (ulong)2396904);
        // The part at offset 4 is handled with the constant 2, the same second argument given to
        // the part at 60.
        ctx->SetS32(5, (int)2);
        sub_00261698(ctx, ram);
        ctx->SetS32(2, 4980736);
        // Register 17 still holds the original register 5; its bit 0 alone decides the final call,
        // as in sub_00249178.
        ctx->SetU64(3, ctx->GetU64(17) & (uint)1);
        ctx->SetS32(2, ctx->GetS32(2) + (int)-17560);
        bool b_2396932 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (!b_2396932)
        {
            ctx->SetU64(31, (ulong)2396932);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes one indirect call through the record's offset-0 word, then hands every 4-byte element
    /// between the words at offsets 40 and 44 to sub_002515B8. Each result is passed on to
    /// sub_00255818.
    /// </summary>
    public static unsafe void sub_00249318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2396952, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at offset 0 is a pointer to a block holding a signed 16-bit adjustment at +24
        // and a call target at +28. The adjustment is added to the record address to form the
        // callee's register 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The halfword is sign-extended, so 0xFFF8 becomes -8 and moves the argument back 8 bytes.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)24));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)28));
        uint addr_2396984;
        addr_2396984 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)2397008);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_2396984, ctx, ram);
        ctx->SetS32(5, ctx->GetS32(17) + (int)40);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)40));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));
        ctx->SetS32(3, (int)5308416);
        // Element count = (end - begin) >> 2. Example: begin 0x1000, end 0x100C gives 12 >> 2 = 3.
        // A count of 0 or less skips the loop entirely.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        bool b_2397044 = ctx->GetS64(2) <= 0L;
        // The offset 4294944388 wraps in 32-bit addition, so the read is at 5308416 - 22908. The
        // loaded word stays in register 19 as the first argument of every sub_00255818 call.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4294944388));
        if (!b_2397044)
        {
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(20, (int)5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)40));
            // Register 16 is the element index, starting at 0; register 3 holds index × 4 and is
            // computed before the index is incremented.
            ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
            bool b_2397096;
            do
            {
                // This word, at 5308416 - 22868 after wrap-around, is reloaded on every pass, so a
                // change made by the callees is seen by the next call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4294944428));
                ctx->SetS32(16, ctx->GetS32(16) + (int)1);
                // The begin word was reread just before, so the element address is the current
                // begin + 4 × old index. With count 3, the addresses are begin+0, begin+4 and
                // begin+8.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, (ulong)2397076);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_002515B8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)2397088);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00255818(ctx, ram);
                // The count is recomputed from offsets 40 and 44 after each pair of calls, so the
                // loop follows any growth or shrinkage the callees cause. The signed test index <
                // count ends it; with count 3 it stops once the index reaches 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)40));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                ctx->SetU64(3, ctx->GetS64(16) < ctx->GetS64(3) ? 1UL : 0UL);
                b_2397096 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
            } while (b_2397096);
        }
        // The callee-side registers 16 to 20 and 31 are restored from the 96-byte frame in the
        // same slots they were saved to.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
