/*
 * These routines work on a CPU register context and a flat RAM buffer. Register 29 is the stack
 * pointer, register 31 the return address and register 0 reads as zero, so adding it copies a
 * value. Each routine first asks RuntimeDispatcher.CheckEntry whether to skip its body, and every
 * path ends by handing register 31 to RuntimeDispatcher.OnReturn. Arguments arrive in registers 4
 * to 6 and results leave in register 2. Some routines set a flag word at 4784128 + 9404 to 1
 * around a call and clear it after, and two read a shared word at 4784128 + 8332 that decides
 * which fields they write.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a pointer in register 4 to a pair of words at +0 and +4, plus two more arguments in
    /// registers 5 and 6, kept in registers 17, 18 and 19 across calls. If the word at +0 is zero
    /// nothing is called and 0 is returned. Otherwise each nonzero word of the pair that
    /// sub_002535B0 accepts (nonzero result) gets an indirect call. The word at +0 is then re-read
    /// and, when sub_002535B0 rejects it, handed to sub_00153160 or sub_00153260, whose result is
    /// returned; every other path returns 0.
    /// </summary>
    public static unsafe void sub_00179970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179970, ctx, ram)) return;
        // Opens an 80-byte frame. Registers 16 to 19 are saved as 128-bit values at offsets 64,
        // 48, 32 and 16, and the return address at 0; all are restored at the exit.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // First word of the pair; when it is zero the whole block is skipped and the shared exit
        // below returns 0.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
        bool L1 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!L1)
        {
            ctx->SetU64(31, 0x1799A4);
            sub_002535B0(ctx, ram);
            bool L2 = ctx->GetU64(2) == ctx->GetU64(0);
            // Base for the flag word at +9404, loaded here because the indirect call below needs
            // it before register 16 is reused for the object pointer.
            ctx->SetS32(16, 4784128);
            if (!L2)
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
                ctx->SetS32(2, 1);
                // The object's word at +80 points to a table. The table's signed halfword at +296
                // is added to the object pointer to form the first argument, and its word at +300
                // is the call target. Example: an object at 0x1000 with halfword -8 calls the
                // target with 0xFF8.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80)));
                // The flag is 1 only while this first indirect call runs; the call for the word at
                // +4 runs without it.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 9404), ctx->GetU32(2));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300)));
                uint ptr_L2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1799CC);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ptr_L2, ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 9404), ctx->GetU32(0));
            }
            // Same acceptance test and indirect call, now for the second word at +4.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // Both branches re-read the word at +0 after the calls, so whatever it holds at
                // that moment is the value used next.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
            }
            else
            {
                ctx->SetU64(31, 0x1799E4);
                sub_002535B0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
                }
                else
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300)));
                    uint ptr_L2 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x179A04);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ptr_L2, ctx, ram);
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
                }
            }
            // Register 2 is preset to 0, so a zero word at +0 exits with 0.
            bool L3 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (L3) goto L_00179A50;
            ctx->SetU64(31, 0x179A18);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002535B0(ctx, ram);
            // Only a zero result from sub_002535B0 continues; a nonzero result falls to the exit
            // with 0.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Loads the object's word at +232; the signed halfword at +20 of what it points to
                // picks the final call.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232)));
                goto L_00179A28;
            }
        }
        bool L4 = true;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (L4) goto L_00179A50;
L_00179A28:
        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20)));
        // Nonzero calls sub_00153160 with the object and the second argument. Zero calls
        // sub_00153260, which also receives the third argument.
        bool L5 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!L5)
        {
            ctx->SetU64(31, 0x179A3C);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00153160(ctx, ram);
            bool L6 = true;
            // Restores register 16 here and jumps past the shared restore of it; register 2 still
            // holds the callee's result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (L6) goto L_00179A54;
        }
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x179A50);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00153260(ctx, ram);
L_00179A50:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
L_00179A54:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Clears the word at +20 of the object in register 4 and writes an 8-byte value to +24 through
    /// a 16-byte scratch frame.
    /// </summary>
    public static unsafe void sub_00179A70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179A70, ctx, ram)) return;
        
        ctx->SetS32(2, unchecked(-65536));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // Register 2 becomes -65536 | 65520; its low 32 bits, 0xFFFFFFF0, are what gets stored at
        // sp+4.
        ctx->SetU64(2, ctx->GetU64(2) | 65520UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20), ctx->GetU32(0));
        // The left/right load pair reads the eight bytes at sp+0..7 into register 2 as one
        // doubleword, and the store pair writes them to +24..31 of the object. In little-endian
        // RAM the object ends up with a zero word at +24 and 0xFFFFFFF0 at +28.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 31);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 24);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Returns 0 when the word at the address in register 4 is zero. Otherwise it passes that word
    /// to sub_00153070 and leaves that routine's result in register 2.
    /// </summary>
    public static unsafe void sub_00179AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179AA0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
        bool L1 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!L1)
        {
            ctx->SetU64(31, 0x179ABC);
            sub_00153070(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Reads the word at +0 of the object in register 4. If it is nonzero, calls sub_001538E8 with
    /// the object's halfword at +16 as first argument and that word as second, with the flag word
    /// at 4784128 + 9404 set to 1 around the call. Register 16 is saved only to hold the flag base
    /// across the call.
    /// </summary>
    public static unsafe void sub_00179AC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179AC8, ctx, ram)) return;
        
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
        bool L1 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(16, 4784128);
        if (!L1)
        {
            // The halfword is sign-extended, so 0xFFFF arrives as -1.
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 16)));
            ctx->SetS32(2, 1);
            ctx->SetU64(31, 0x179AF0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 9404), ctx->GetU32(2));
            sub_001538E8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 9404), ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Same guarded call as sub_00179AC8, except that the first argument to sub_001538E8 is the
    /// caller's register 5 rather than a halfword from the object. Nothing is called when the
    /// object's word at +0 is zero.
    /// </summary>
    public static unsafe void sub_00179B08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179B08, ctx, ram)) return;
        
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
        bool L1 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 4 takes register 5 before the test, so the object pointer is gone from register
        // 4 even on the zero path.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        if (!L1)
        {
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 9404), ctx->GetU32(2));
            ctx->SetU64(31, 0x179B34);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            sub_001538E8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 9404), ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Fills fixed fields of the object in register 4 and returns the same pointer in register 2.
    /// Field +16 gets the address 4915200 + 2840. The words at +20, +24, +28 and +36, the byte at
    /// +32 and the halfword at +40 are zeroed, and +44 gets 1. The region at +64 goes to
    /// sub_00248AC0, and +0 gets 9.
    /// </summary>
    public static unsafe void sub_00179B48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179B48, ctx, ram)) return;
        
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(3, 1);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 2840));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24), ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 64));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28), ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 40), (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 44), ctx->GetU32(3));
        ctx->SetU64(31, 0x179B8C);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(2));
        sub_00248AC0(ctx, ram);
        ctx->SetS32(3, 9);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // The 9 at +0 is written only after sub_00248AC0 returns, so during that call +0 still
        // holds its earlier contents.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Sets up the object in register 4 in stages, keeping the second argument in register 18. It
    /// stores one address at +104, runs sub_00248BE0 on the part at +560, stores another address at
    /// +512 and replaces +104. It then runs sub_00179620 on the part at +400 and finally hands the
    /// whole object and the second argument to sub_0016E5D8.
    /// </summary>
    public static unsafe void sub_00179BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179BA8, ctx, ram)) return;
        
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 2616));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 560));
        // This value of +104 is the one in place while sub_00248BE0 runs; it is replaced below
        // before sub_00179620 is called.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104), ctx->GetU32(2));
        ctx->SetU64(31, 0x179BDC);
        // Both sub-part calls receive 2 in register 5.
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 496));
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 5848));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4464));
        // Register 17 points at +496 of the object, so this store lands at +512.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16), ctx->GetU32(2));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 400));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104), ctx->GetU32(3));
        ctx->SetU64(31, 0x179C04);
        ctx->SetS32(5, 2);
        sub_00179620(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x179C10);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0016E5D8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Passes the word stored at 4784128 + 8164 and the object in register 4 to sub_00158380. It
    /// then sets the object's +396 to 4915200 + 880; register 2 keeps the callee's result.
    /// </summary>
    public static unsafe void sub_00179C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179C28, ctx, ram)) return;
        
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8164)));
        ctx->SetU64(31, 0x179C48);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00158380(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 880));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 396), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Runs sub_0015A118 with the object in register 4 and the second argument in register 5, then
    /// sets +492 to 1. Extra setup runs only when the word at 4784128 + 8332 is zero. Finally it
    /// sets +96 to 3 and calls sub_0015EE00 with the same two arguments.
    /// </summary>
    public static unsafe void sub_00179C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179C68, ctx, ram)) return;
        
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x179C84);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_0015A118(ctx, ram);
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332)));
        // The flag is read before the +492 write, and that write happens on both paths.
        bool L1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 492), ctx->GetU32(3));
        if (!L1)
        {
            // The 32-bit pattern is built from an upper part 1036779520 and a lower part 52429,
            // then placed in FPU register 12 before sub_0016E760 is called with the object.
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(31, 0x179CAC);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0016E760(ctx, ram);
            ctx->SetS32(2, 5308416);
            // Pointer read from 5308416 + 19584; when it is zero the copy is skipped, but
            // sub_00152EA8 is still called.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19584)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Copies 12 bytes: the doubleword at +1788..+1795 of the pointed-to block goes to
                // +8..+15 of the object, and the word at +1796 goes to +16.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 1795);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 1788);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1796)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 8);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(4));
            }
            ctx->SetU64(31, 0x179CDC);
            // sub_00152EA8 receives a pointer to the area at +8 of the object, filled or not.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 8));
            sub_00152EA8(ctx, ram);
        }
        ctx->SetS32(2, 3);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 96), ctx->GetU32(2));
        ctx->SetU64(31, 0x179CF0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0015EE00(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Picks a field of the object in register 4 by the value in register 5 and writes one of two
    /// 32-bit patterns. The two differ only in the sign bit, so as floats they are negatives of
    /// each other. A value of 9 writes 1101004800 to +56, 10 writes 0xC1A00000 to +56, 11 writes
    /// 0xC1A00000 to +52, and 12 writes 1101004800 to +52. Any other value, or a zero word at
    /// 4784128 + 8332, leaves the object unchanged.
    /// </summary>
    public static unsafe void sub_00179D08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179D08, ctx, ram)) return;
        
        ctx->SetS32(2, 10);
        bool L1 = ctx->GetU64(5) == ctx->GetU64(2);
        // Signed comparison on the full 64-bit register, computed before the first branch so the
        // next test can use it.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 11 ? 1 : 0));
        if (!L1)
        {
            bool L2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 9);
            if (!L2)
            {
                // Reached for values below 11 other than 10. Example: 9 matches here, while 3
                // returns at once.
                bool L3 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 4784128);
                if (!L3)
                {
                    RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
                    return;
                }
            }
            else
            {
                // Values of 11 and above: 11 and 12 are tested in turn and jump to the +52
                // writers; anything else returns.
                ctx->SetS32(2, 11);
                bool L4 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 12);
                if (L4)
                {
                    goto L_00179D9C;
                }
                bool L5 = ctx->GetU64(5) == ctx->GetU64(2);
                // The flag base is loaded before the jump because the code at L_00179DFC reads the
                // flag through register 2 without setting it.
                ctx->SetS32(2, 4784128);
                if (L5)
                {
                    goto L_00179DFC;
                }
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
                return;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                goto L_00179E54;
            }
            ctx->SetS32(1, 1101004800);
            // The pattern passes through FPU register 0 before the store, so that register also
            // holds it on return.
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 56), ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
        else
        {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                goto L_00179E54;
            }
            ctx->SetS32(1, unchecked((int)0xC1A00000));
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 56), ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
L_00179D9C:
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332)));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            goto L_00179E54;
        }
        ctx->SetS32(1, unchecked((int)0xC1A00000));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 52), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
L_00179DFC:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(1, 1101004800);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 52), ctx->GetFpuBits(0));
        }
L_00179E54:
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
