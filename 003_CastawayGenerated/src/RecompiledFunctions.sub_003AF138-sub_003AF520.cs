/*
 * Six entry points, each guarded by RuntimeDispatcher.CheckEntry, work on a CpuContext register
 * file and the ram byte array through Ps2Memory. Arguments go in registers 4 to 7, results come
 * back in register 2, and register 31 holds the return point. sub_003AF138 makes up to eight call
 * pairs through sub_003A2AB8 and sub_003A8700, scales each integer result to a float and stores it
 * into a record reached from its first argument. sub_003AF3A0 and sub_003AF3E8 call through the
 * word at offset 36 of an object, and sub_003AF3E8 then clears that word. sub_003AF450 stores a
 * pointer from sub_003C0418 in global words and fills it one word per entry. sub_003AF520 advances
 * a cursor into that buffer, and sub_003AF4E0 hands the pointer to sub_003C0540 and clears it.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The body runs only when register 5, read as a signed 64-bit value, is above zero and the
    /// record reached through offset 36 of register 4 passes two flag tests. On every path past
    /// CheckEntry, register 2 comes back holding the word 21524 bytes below 5439488 (0x530000).
    /// </summary>
    public static unsafe void sub_003AF138(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method leaves at once and its body changes no
        // registers and no memory.
        if (RuntimeDispatcher.CheckEntry(0x003AF138u, ctx, ram))
            return;
        // Reserves a 64-byte frame. Registers 16, 17 and 18 are saved as 128-bit values at offsets
        // 48, 32 and 16, and register 31 is saved at offset 0, because the body overwrites all
        // four across its calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Zero or a negative value skips straight to the common exit, so nothing outside the frame
        // is written.
        var l30 = ctx->GetS64(5) <= (0L);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!l30)
        {
            // Register 17 holds the destination record for the whole body; every float result is
            // written at an offset from 40 to 68 from it.
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u)));
            ctx->SetS32(3, 5439488);
            // Adding 4294941016u wraps in 32-bit arithmetic to subtracting 26280. This read
            // therefore takes the index word at 5439488 - 26280, and register 3 is then moved to
            // that same base so that offset 8 can be read from it.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941016u)));
            ctx->SetS32(3, ctx->GetS32(3) + -26280);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            // The index is multiplied by four, the table base is added, and the read at offset
            // 4294967292u (minus 4) selects entry index - 1. Example: index 3 with base B reads at
            // B + 12 - 4 = B + 8.
            ctx->SetS32(4, (int)(ctx->GetU32(4) << (byte)(2)));
            ctx->SetS32(2, ctx->GetS32(2) >> (byte)(4));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            // Bit 4 of the word at register 17 is isolated and then inverted, so the block is
            // skipped when that bit is clear. Example: 0x30 >> 4 = 3, & 1 = 1, ^ 1 = 0, so the
            // block runs.
            ctx->SetU64(2, ctx->GetU64(2) & (1UL));
            ctx->SetU64(2, ctx->GetU64(2) ^ (1UL));
            var l69 = !(ctx->GetU64(2) == (0UL));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u)));
            if (!l69)
            {
                // The selected entry must itself have bit 4 set, and its top seven bits, taken by
                // the unsigned shift by 25, must equal 27.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(2, ctx->GetS32(5) >> (byte)(4));
                ctx->SetU64(2, ctx->GetU64(2) & (1UL));
                var l108 = ctx->GetU64(2) == (0UL);
                ctx->SetS32(3, ctx->GetS32(5) >>> (byte)(25));
                if (!l108)
                {
                    ctx->SetS32(2, 27);
                    var l118 = !(ctx->GetU64(3) == (ctx->GetU64(2)));
                    // Register 6 starts at zero and takes the bit 4 value only when the seven-bit
                    // field equals 27. Example: 0x36000010 gives 0x36000010 >>> 25 = 27 with bit 4
                    // set, so all eight fetches run. Any other field value skips them, even with
                    // bit 4 set.
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!l118)
                    {
                        ctx->SetS32(2, ctx->GetS32(5) >> (byte)(4));
                        ctx->SetU64(6, ctx->GetU64(2) & (1UL));
                    }
                    var l129 = ctx->GetU64(6) == (0UL);
                    ctx->SetS32(2, 5439488);
                    if (!l129)
                    {
                        // Register 16 (entry + 12) is the first argument of every call in this
                        // block. Register 18 (5439488 - 21480) is the base for each second
                        // argument. Both sit in registers this method saves in its frame.
                        ctx->SetS32(16, ctx->GetS32(4) + 12);
                        ctx->SetS32(18, ctx->GetS32(2) + -21480);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // Register 31 gets a different constant before each call; the methods
                        // shown here save it on entry and pass it to RuntimeDispatcher.OnReturn at
                        // exit.
                        ctx->SetU64(31, 3862984UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 488);
                        // A zero result in register 2 skips sub_003A8700 and leaves that
                        // destination field unchanged. Any other result is moved into register 4
                        // for sub_003A8700.
                        sub_003A2AB8(ctx, ram);
                        var l141 = ctx->GetU64(2) == (0UL);
                        // Register 4 is reset to the entry pointer whichever way the test goes,
                        // because the taken branch overwrites it and the next call needs it.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!l141)
                        {
                            ctx->SetU64(31, 3863000UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            // The integer result is moved bit for bit into FPU register 0 and
                            // converted to single precision by CvtSW before scaling.
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            // The scale factor is built from two halves: 1008926720 is 0x3C230000,
                            // and OR with 55050 (0xD70A) gives the bit pattern 0x3C23D70A. That
                            // pattern is loaded unchanged into FPU register 1.
                            ctx->SetS32(1, 1008926720);
                            ctx->SetU64(1, ctx->GetU64(1) | (55050UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetFpuBits(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        // The second-argument offsets come in pairs: 488/496, 232/236, 148/152 and
                        // 116/120. Each pair feeds one field from 40 to 52 and a second field 16
                        // bytes higher.
                        ctx->SetU64(31, 3863040UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 496);
                        sub_003A2AB8(ctx, ram);
                        var l298 = ctx->GetU64(2) == (0UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!l298)
                        {
                            ctx->SetU64(31, 3863056UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            // The second factor is 998244352 (0x3B800000) OR 32897 (0x8081),
                            // giving 0x3B808081. It is used for fields 56 to 68, while the first
                            // factor fills fields 40 to 52.
                            ctx->SetS32(1, 998244352);
                            ctx->SetU64(1, ctx->GetU64(1) | (32897UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60u, ctx->GetFpuBits(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 3863096UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 232);
                        sub_003A2AB8(ctx, ram);
                        var l455 = ctx->GetU64(2) == (0UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!l455)
                        {
                            ctx->SetU64(31, 3863112UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            ctx->SetS32(1, 1008926720);
                            ctx->SetU64(1, ctx->GetU64(1) | (55050UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetFpuBits(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 3863152UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 236);
                        sub_003A2AB8(ctx, ram);
                        var l612 = ctx->GetU64(2) == (0UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!l612)
                        {
                            ctx->SetU64(31, 3863168UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            ctx->SetS32(1, 998244352);
                            ctx->SetU64(1, ctx->GetU64(1) | (32897UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetFpuBits(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 3863208UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 148);
                        sub_003A2AB8(ctx, ram);
                        var l769 = ctx->GetU64(2) == (0UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!l769)
                        {
                            ctx->SetU64(31, 3863224UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            ctx->SetS32(1, 1008926720);
                            ctx->SetU64(1, ctx->GetU64(1) | (55050UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetFpuBits(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 3863264UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 152);
                        sub_003A2AB8(ctx, ram);
                        var l926 = ctx->GetU64(2) == (0UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!l926)
                        {
                            ctx->SetU64(31, 3863280UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            ctx->SetS32(1, 998244352);
                            ctx->SetU64(1, ctx->GetU64(1) | (32897UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetFpuBits(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 3863320UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 116);
                        sub_003A2AB8(ctx, ram);
                        var l1083 = ctx->GetU64(2) == (0UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!l1083)
                        {
                            ctx->SetU64(31, 3863336UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            ctx->SetS32(1, 1008926720);
                            ctx->SetU64(1, ctx->GetU64(1) | (55050UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetFpuBits(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 3863376UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 120);
                        sub_003A2AB8(ctx, ram);
                        var l1240 = ctx->GetU64(2) == (0UL);
                        // Register 4 is not reset after the last fetch because no call follows.
                        ctx->SetS32(3, 5439488);
                        if (!l1240)
                        {
                            ctx->SetU64(31, 3863392UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            ctx->SetS32(1, 998244352);
                            ctx->SetU64(1, ctx->GetU64(1) | (32897UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetFpuBits(0));
                        }
                    }
                }
            }
        }
        // This is the common exit for all paths. Adding 4294945772u wraps to subtracting 21524, so
        // register 2 returns the same word that sub_003AF450 copies into each buffer entry.
        ctx->SetS32(3, 5439488);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u)));
        // Registers 16 to 18 and 31 are reloaded from the frame before the 64 bytes are released,
        // so the caller sees them unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Calls sub_003ADC48 with the object in register 4. Then, only if the word at offset 36 of
    /// that object is nonzero, it makes an indirect call through the address stored 2644 bytes
    /// below 4849664 (0x4A0000).
    /// </summary>
    public static unsafe void sub_003AF3A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AF3A0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3863476UL);
        // Register 16 keeps the object pointer so that it is still available after sub_003ADC48;
        // its old value is saved in the frame.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003ADC48(ctx, ram);
        // Offset 36 is read after the call, so whatever sub_003ADC48 leaves there decides whether
        // the indirect call happens.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)));
        var l18 = ctx->GetU64(5) == (0UL);
        ctx->SetS32(2, 4849664);
        if (!l18)
        {
            ctx->SetS32(6, 5177344);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294964652u)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The target is captured first. Registers 4 to 6 then carry the object, the word at
            // offset 36, and 5177344 + 20424.
            var l78 = ctx->GetU32(3);
            ctx->SetU64(31, 3863508UL);
            ctx->SetS32(6, ctx->GetS32(6) + 20424);
            RuntimeDispatcher.CallIndirect(l78, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// When the word at offset 36 of the object in register 4 is nonzero, it makes an indirect call
    /// described by that word. On both paths it then writes zero at offset 36 and calls
    /// sub_003ADC68 with the object.
    /// </summary>
    public static unsafe void sub_003AF3E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AF3E8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)));
        var l17 = ctx->GetU64(8) == (0UL);
        ctx->SetS32(5, 5177344);
        if (!l17)
        {
            // The word at offset 8 of the inner pointer locates a record. That record's signed
            // 16-bit field at offset 16 is added to the inner pointer to form register 4, and its
            // word at offset 20 is the call target. Example: inner pointer P with field -8 gives P
            // - 8.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
            ctx->SetS32(6, 5177344);
            ctx->SetS32(5, ctx->GetS32(5) + 20432);
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
            ctx->SetS32(6, ctx->GetS32(6) + 20168);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
            // Registers 5 to 7 carry 5177344 + 20432, 5177344 + 20168 and 342 as the second to
            // fourth arguments.
            ctx->SetS32(7, 342);
            var l74 = ctx->GetU32(2);
            ctx->SetU64(31, 3863592UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(l74, ctx, ram);
        }
        // Zeroing offset 36 on both paths means a later sub_003AF3A0 on the same object skips its
        // indirect call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, (uint)(ctx->GetU32(0)));
        ctx->SetU64(31, 3863604UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ADC68(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    public static unsafe void sub_003AF448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AF448u, ctx, ram))
            return;
        // Raises register 29 by 48 and continues in sub_003AF450. That method takes 48 off for its
        // frame and adds 48 back at exit, so a caller entering here gets register 29 back 48
        // higher than it passed in.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_003AF450(ctx, ram); return;
    }
    /// <summary>
    /// Reads a count from offset 48 of the object in register 4 and stores it at 4849664 - 2580. It
    /// passes count times four to sub_003C0418 and stores the returned pointer at both 4849664 -
    /// 2588 and 4849664 - 2592. The word at 4849664 - 2584 is zeroed at exit.
    /// </summary>
    public static unsafe void sub_003AF450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AF450u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(17, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u)));
        // Example: a count of 3 passes 12 bytes in register 4.
        ctx->SetS32(4, (int)(ctx->GetU32(2) << (byte)(2)));
        ctx->SetU64(31, 3863672UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294964716u, (uint)(ctx->GetU32(2)));
        sub_003C0418(ctx, ram);
        ctx->SetS32(3, 4849664);
        // The count is read back from memory rather than kept in a register, so the stored value
        // is what controls the loop.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294964716u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294964708u, (uint)(ctx->GetU32(2)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // A count of zero or below still makes the call and stores the pointer, but leaves the
        // buffer unfilled.
        var l52 = ctx->GetS64(4) <= (0L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964704u, (uint)(ctx->GetU32(2)));
        if (!l52)
        {
            // Registers 8 and 7 hold the 4849664 base for the pointer and count words, and
            // register 6 holds the 5439488 base for the fill value.
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, 5439488);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964704u)));

            while(true)
            {
                // Each pass writes the word 21524 below 5439488 at buffer + 4i, then increments i
                // in register 5. It re-reads the count, the pointer and the fill value every pass.
                // Example: count 3 writes at buffer + 0, + 4 and + 8.
                ctx->SetS32(3, (int)(ctx->GetU32(5) << (byte)(2)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294945772u)));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(4)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964716u)));
                // This is a signed 64-bit compare of the incremented index with the count; the
                // loop stops once they are equal.
                ctx->SetU64(2, ((ctx->GetS64(5) < ctx->GetS64(2)) ? (1UL) : (0UL)));
                var l114 = !(ctx->GetU64(2) == (0UL));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964704u)));
                if (!l114)
                    break;
            }
        }
        ctx->SetS32(2, 4849664);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Clears the word 2584 below 4849664, which sub_003AF520 multiplies by four to advance the
        // cursor at 4849664 - 2588.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294964712u, (uint)(ctx->GetU32(0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Passes the pointer stored at 4849664 - 2592 to sub_003C0540 if it is nonzero, then zeroes
    /// that word and the cursor at 4849664 - 2588. The words at -2580 and -2584 are left as they
    /// were.
    /// </summary>
    public static unsafe void sub_003AF4E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AF4E0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294964704u)));
        var l30 = ctx->GetU64(4) == (0UL);
        // Both branches write zero to the same word and only the nonzero branch makes the call, so
        // a second call with no new pointer stored does not call sub_003C0540.
        if (l30)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294964704u, (uint)(ctx->GetU32(0)));
        }
        else
        {
            ctx->SetU64(31, 3863812UL);
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294964704u, (uint)(ctx->GetU32(0)));
        }
        ctx->SetS32(2, 4849664);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294964708u, (uint)(ctx->GetU32(0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// A leaf with no frame: it moves the cursor at 4849664 - 2588 forward by four bytes per unit
    /// of the word at 4849664 - 2584, then zeroes that word. Example: cursor P with a value of 5
    /// leaves the cursor at P + 20 and the word at 0. Register 2 returns the old cursor P.
    /// </summary>
    public static unsafe void sub_003AF520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AF520u, ctx, ram))
            return;
        ctx->SetS32(4, 4849664);
        ctx->SetS32(5, 4849664);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294964712u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294964708u)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << (byte)(2)));
        // The zero is stored before the new cursor, but both steps use values already loaded into
        // registers, so this order does not change the result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294964712u, (uint)(ctx->GetU32(0)));
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294964708u, (uint)(ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
