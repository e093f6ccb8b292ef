/*
 * Routines that act on objects in PS2 guest memory through a shared CpuContext, with register 0
 * serving as zero. Register 4 carries the object address in, register 2 carries results out,
 * register 29 is the stack pointer for saved registers, and register 31 holds the value each
 * routine hands to RuntimeDispatcher.OnReturn. sub_00456740 and sub_00456778 set an object up
 * through sub_00456870, which writes its first word and clears offsets 4 to 32. sub_00456A48 and
 * sub_00456A98 fill offset 28, and sub_004569D0 acts on what it finds there and then clears it.
 * sub_00456678 and sub_004568D0 run staged steps on an object, rewriting its first word before
 * each one.
 */
using System.Buffers.Binary;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Runs three steps on the object in register 4, and bit 0 of register 5 selects the last one.
    /// Before each step it stores a different constant into the object's first word: 5242880 +
    /// 20032, then 5242880 + 23560, then 4915200 + 14048. The object and the flags are copied into
    /// registers 16 and 17 so they survive the calls.
    /// </summary>
    public static void sub_00456678(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, OnReturn included.
        if (RuntimeDispatcher.CheckEntry(0x00456678, ctx, ram)) return;
        // The 48-byte frame holds register 16 at +32, register 17 at +16 and register 31 at +0,
        // and all three are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 20032);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 3 gets the word at offset 20 and register 5 the word at offset 24, both read
        // through register 4 = object + 20.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
        // Unsigned comparison; the loop steps register 3 by 8 until it is no longer below register
        // 5, e.g. 0x100 against 0x114 gives 0x108, 0x110, then 0x118.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            }
            // Both branches load the word at offset 20 into register 4, and only a nonzero value
            // reaches sub_003C0540.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        }
        else
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        }
        bool _flag_ne_1 = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetS32(2, 5242880);
        if (_flag_ne_1)
        {
            ctx->SetU64(31, 0x004566E4);
            #pragma warning disable CS0162
            sub_003C0540(ctx, ram);
            #pragma warning restore CS0162
            ctx->SetS32(2, 5242880);
        }
        // Register 4 is reloaded through register 16 because the call above may have changed it,
        // and offset 4 is read before the first word is rewritten.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        ctx->SetS32(2, ctx->GetS32(2) + 23560);
        bool _flag_ne_2 = ctx->GetU64(4) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (_flag_ne_2)
        {
            ctx->SetU64(31, 0x00456700);
            // sub_00412B00 gets the field at offset 4 in register 4 and the object itself in
            // register 5.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            #pragma warning disable CS0162
            sub_00412B00(ctx, ram);
            #pragma warning restore CS0162
        }
        ctx->SetS32(2, 4915200);
        // Bit 0 of the original register 5 decides the last step: a value of 1 or 3 runs it, while
        // 0 or 2 skips it.
        ctx->SetU64(3, ctx->GetU64(17) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        bool _flag_ne_3 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (_flag_ne_3)
        {
            ctx->SetU64(31, 0x0045671C);
            #pragma warning disable CS0162
            sub_003BD250(ctx, ram);
            #pragma warning restore CS0162
            // The result of sub_003BD250 in register 2 becomes the first argument of sub_003BFF60,
            // with the object as the second; sub_004568D0 and sub_00456950 use the same pairing.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00456728);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            #pragma warning disable CS0162
            sub_003BFF60(ctx, ram);
            #pragma warning restore CS0162
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the result of sub_003BD250, with 36 and register 0, to sub_003BFB58, then hands that
    /// call's result to sub_00456870 as the object to set up. The value 36 equals the span
    /// sub_00456870 writes, offsets 0 through 35. The object address that sub_00456870 leaves in
    /// register 2 is also this routine's result.
    /// </summary>
    public static void sub_00456740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456740, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Only register 31 is saved, because nothing crosses the calls except through register 2.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00456750);
        #pragma warning disable CS0162
        sub_003BD250(ctx, ram);
        #pragma warning restore CS0162
        ctx->SetS32(5, 36);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00456760);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        #pragma warning disable CS0162
        sub_003BFB58(ctx, ram);
        #pragma warning restore CS0162
        ctx->SetU64(31, 0x00456768);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        #pragma warning disable CS0162
        sub_00456870(ctx, ram);
        #pragma warning restore CS0162
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the object already in register 4 through sub_00456870, adding only a 16-byte frame
    /// that keeps register 31 across the call.
    /// </summary>
    public static void sub_00456778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456778, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00456788);
        #pragma warning disable CS0162
        sub_00456870(ctx, ram);
        #pragma warning restore CS0162
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs sub_004568D0 on the object in register 4 with register 5 = 2, so bit 0 is clear and the
    /// final sub_003BD250/sub_003BFF60 step is skipped.
    /// </summary>
    public static void sub_00456798(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456798, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x004567A8);
        ctx->SetS32(5, 2);
        #pragma warning disable CS0162
        sub_004568D0(ctx, ram);
        #pragma warning restore CS0162
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing when register 4 equals 0. Otherwise it calls through the table reached from the
    /// object's first word, with register 5 = 3: the signed halfword at table offset 48 is added to
    /// the object address to form the callee's register 4, and the word at offset 52 is the target.
    /// </summary>
    public static void sub_004567B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004567B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool _flag_eq_1 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_flag_eq_1)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52)));
            var _target = ctx->GetU32(3);
            ctx->SetU64(31, 0x004567E0);
            // An object at 0x1000 whose table halfword is -8 gives the callee 0xFF8 in register 4.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the fixed value 6029312 − 27040 = 6002272 (0x5B9660) in register 2, touching no
    /// memory and needing no frame.
    /// </summary>
    public static void sub_004567F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004567F0, ctx, ram)) return;
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -27040);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The constant is 2^32 − 27028, so in 32-bit arithmetic this reads the word at 6002284, 12
    /// bytes past the value sub_004567F0 returns.
    /// </summary>
    public static void sub_00456800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456800, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940268)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// With 2^32 − 27024, the address in 32-bit arithmetic is 6002288, 16 bytes past the value
    /// sub_004567F0 returns.
    /// </summary>
    public static void sub_00456810(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456810, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940272)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a halfword instead; 2^32 − 27020 gives 6002292 in 32-bit arithmetic, 20 bytes past the
    /// value sub_004567F0 returns.
    /// </summary>
    public static void sub_00456820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456820, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294940276));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a 36-byte object at register 4 and returns its address in register 2. It stores
    /// 5242880 + 19888 (0x504DB0) as the first word, 1 as the halfword at offset 12, zero at
    /// offsets 4, 8, 14 and 20 through 32, and a rebuilt word at offset 16. It calls nothing, so it
    /// sets up no frame.
    /// </summary>
    public static void sub_00456870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456870, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)));
        ctx->SetS32(3, -16777216);
        ctx->SetS32(6, 16777216);
        ctx->SetS32(5, 33488896);
        // The masks always yield 0x01000000 at offset 16: the old word keeps only its top byte,
        // bit 24 is set, then AND with 0x01FFFFFF clears everything else. For example, 0xAB123456
        // becomes 0xAB000000, stays 0xAB000000, and ends as 0x01000000.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        ctx->SetS32(7, 1);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        ctx->SetS32(3, 5242880);
        // The count at offset 12 starts at 1; sub_004569D0 decrements it on the object it finds
        // and makes its table call only when it reaches 0.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 12, (ushort)ctx->GetU32(7));
        ctx->SetS32(3, ctx->GetS32(3) + 19888);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        // Register 2 receives the object address as the result before the remaining fields are
        // cleared.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 14, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same staged sequence as sub_00456678, but its first step stores 5242880 + 19888
    /// (the value sub_00456870 writes) and runs sub_00456950 on the object. The steps on offset 4
    /// and on bit 0 of register 5 match sub_00456678.
    /// </summary>
    public static void sub_004568D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004568D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 19888);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(31, 0x004568F8);
        // Register 5 is copied into register 17 before the call, so bit 0 survives sub_00456950
        // and sub_00412B00.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        #pragma warning disable CS0162
        sub_00456950(ctx, ram);
        #pragma warning restore CS0162
        ctx->SetS32(2, 5242880);
        // Offset 4 is read after sub_00456950 returns and before the first word becomes 5242880 +
        // 23560.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        ctx->SetS32(2, ctx->GetS32(2) + 23560);
        bool _flag_ne_4 = ctx->GetU64(4) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (_flag_ne_4)
        {
            ctx->SetU64(31, 0x00456914);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            #pragma warning disable CS0162
            sub_00412B00(ctx, ram);
            #pragma warning restore CS0162
        }
        ctx->SetS32(2, 4915200);
        // The value 2 passed by sub_00456798 gives 2 & 1 = 0, which skips this step.
        ctx->SetU64(3, ctx->GetU64(17) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        bool _flag_ne_5 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (_flag_ne_5)
        {
            ctx->SetU64(31, 0x00456930);
            #pragma warning disable CS0162
            sub_003BD250(ctx, ram);
            #pragma warning restore CS0162
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0045693C);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            #pragma warning disable CS0162
            sub_003BFF60(ctx, ram);
            #pragma warning restore CS0162
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes a table call for the object in register 4. Then, only when offset 24 is nonzero, it
    /// passes that word to sub_003BFF60, and also offset 20 if bit 1 of offset 32 is set, each
    /// paired with a fresh sub_003BD250 result, and clears offsets 24 and 20. When offset 24 is 0,
    /// offset 20 stays as it was.
    /// </summary>
    public static void sub_00456950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456950, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // Table offset 104 holds a signed halfword added to the object address for the callee, and
        // offset 108 holds the target.
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108)));
        var _target = ctx->GetU32(3);
        ctx->SetU64(31, 0x00456974);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        // Offset 24 is reread through register 16 after the table call, so any change the callee
        // made is seen.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00456988);
            #pragma warning disable CS0162
            sub_003BD250(ctx, ram);
            #pragma warning restore CS0162
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)));
            ctx->SetU64(31, 0x00456994);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            #pragma warning disable CS0162
            sub_003BFF60(ctx, ram);
            #pragma warning restore CS0162
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
            // Only bit 1 matters: a flags word of 3 runs the second sub_003BFF60 call, and a word
            // of 1 does not.
            ctx->SetU64(2, ctx->GetU64(2) & 2UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Offset 24 is cleared on both paths, so a later call finds 0 there and does
                // nothing.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x004569AC);
                #pragma warning disable CS0162
                sub_003BD250(ctx, ram);
                #pragma warning restore CS0162
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
                ctx->SetU64(31, 0x004569B8);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                #pragma warning disable CS0162
                sub_003BFF60(ctx, ram);
                #pragma warning restore CS0162
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Acts on the inner object stored at offset 28 and then clears offset 28, doing nothing if
    /// offset 28 is already 0. If the inner object's offset 4 is nonzero, that word and the inner
    /// object go to sub_0040DFA0 with register 6 = 1. Otherwise the inner object's halfword at
    /// offset 12 is decremented, and a table call follows only when it reaches 0.
    /// </summary>
    public static void sub_004569D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004569D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // Register 5 holds the inner object, and its field at offset 4, loaded into register
            // 4, picks the path.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x00456A00);
                ctx->SetS32(6, 1);
                #pragma warning disable CS0162
                sub_0040DFA0(ctx, ram);
                #pragma warning restore CS0162
                bool _skip = true;
                // Offset 28 is cleared before the goto skips the counter path.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                if (_skip) goto ret;
            }
            // The halfword is decremented, written back, then reread signed: 1 becomes 0 and
            // triggers the call, 3 becomes 2 and does not, and 0 wraps to 0xFFFF, which reads as
            // -1 and does not either.
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12, (ushort)ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
            }
            else
            {
                // The table call goes through the inner object's first word: the signed halfword
                // at table offset 8 is added to the inner object's address, and the target is at
                // offset 12.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
                var _target = ctx->GetU32(3);
                ctx->SetU64(31, 0x00456A34);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
            }
        ret: ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears offset 28, then stores into it the result of sub_004127D8. That call only happens
    /// when offset 20 is nonzero and the word at offset 184 of what it points to is nonzero. It
    /// passes register 4 = 5832704 + 7152 (5839856), register 5 = that offset-184 word, and zero in
    /// registers 6 and 7.
    /// </summary>
    public static void sub_00456A48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456A48, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Clearing first means that when either lookup is 0, offset 28 holds no earlier value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 184)));
            bool _flag_eq_3 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if (!_flag_eq_3)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 7152);
                ctx->SetU64(31, 0x00456A84);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                #pragma warning disable CS0162
                sub_004127D8(ctx, ram);
                #pragma warning restore CS0162
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_00456A48 but reports a status in register 2 and leaves offset 28 untouched on
    /// failure. It returns 1 when offset 20, or the offset-184 word behind it, is 0. Otherwise it
    /// calls sub_0040DBC0 with register 4 = 5839856, register 5 = that word and register 6 = the
    /// address of the frame's first word. A nonzero result stores the word found there into offset
    /// 28 and returns 1, and a zero result returns 0.
    /// </summary>
    public static void sub_00456A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00456A98, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Register 31 goes at +16 rather than +0 because the word at the stack pointer is the slot
        // whose address is passed to sub_0040DBC0 and read back afterward.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
        bool _flag_eq_2 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!_flag_eq_2)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 184)));
            bool _flag_eq_4 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if (!_flag_eq_4)
            {
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00456ACC);
                ctx->SetS32(4, ctx->GetS32(4) + 7152);
                #pragma warning disable CS0162
                sub_0040DBC0(ctx, ram);
                #pragma warning restore CS0162
                bool _flag_ne_6 = ctx->GetU64(2) != ctx->GetU64(0);
                // The slot is read before the test, but on the failure path register 2 is replaced
                // with zero, so the slot's value is kept only on success.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                if (!_flag_ne_6)
                {
                    bool _skip = true;
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (_skip) goto ret;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
                // Register 2 is set back to 1 once the slot's value has been stored at offset 28.
                ctx->SetS32(2, 1);
            }
        }
    ret: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
