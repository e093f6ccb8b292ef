/*
 * Each function works on a CPU register context and a flat RAM block, starting with
 * RuntimeDispatcher.CheckEntry and ending with OnReturn to the address in register 31. Several
 * functions read a global pointer stored at 5308416+2296 and compare the word at offset 12 of that
 * structure with the object passed in register 4. On a match, they fetch a table through
 * 4849664+1648, add a signed 16-bit adjustment to it and call a handler read from that table.
 * sub_0024BD10 and sub_0024BDC8 store per-object values at offsets 28, 32 and 40, which
 * sub_0024BEF8 and sub_0024BF10 turn into floats for those handlers. sub_0024BF38 initializes a
 * record and pushes it onto a global list.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Always returns 1 in register 2. The handler call happens only when register 4 equals the
    /// word at offset 12 of the global structure; that path then sets the word at offset 24 of the
    /// structure to 1.
    /// </summary>
    public static unsafe void sub_0024BC10(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function returns before it moves the stack or touches
        // any register.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407440u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // Register 16 is saved here because it is overwritten with the global base next. Both
        // branches restore it from this slot before the frame is released.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetS32(16, 5308416);
        // The return address is saved because the indirect call below overwrites register 31.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 2296u));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));

        // The full 64-bit register values are compared, so a mismatch in the upper halves also
        // skips the call.
        if (!((*ctx).GetU64(3) == (*ctx).GetU64(4)))
        {
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        else
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1648u));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 80u)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 84u));
            // The handler comes from offset 84 of the table the first word points to. Register 4
            // becomes the table pointer plus the signed 16-bit adjustment at offset 80. For
            // example, a pointer of 4096 with an adjustment of -16 passes 4080.
            uint nfp_secall_target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 2407500ul);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            // Register 31 already holds the resume point, so the handler returns into the code
            // after this call.
            Castaway.Core.RuntimeDispatcher.CallIndirect(nfp_secall_target, ctx, ram);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 2296u));
            (*ctx).SetS32(2, 1);
            // The global pointer is read again because the call may change register 3. The
            // constant 1 is stored at offset 24.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 24u, (*ctx).GetU32(2));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }

        (*ctx).SetS32(2, 1);
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // Register 2 is set to 1 on both branches just before the return.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Has the same shape as sub_0024BC10, but uses table slots 104 and 108 and stores 0 instead of
    /// 1 at offset 24 of the global structure. It always returns 1.
    /// </summary>
    public static unsafe void sub_0024BC70(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407536u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetS32(16, 5308416);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 2296u));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));

        if (!((*ctx).GetU64(3) == (*ctx).GetU64(4)))
        {
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        else
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1648u));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 104u)));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 108u));
            uint nfp_secall_target = (*ctx).GetU32(5);
            (*ctx).SetU64(31, 2407596ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(nfp_secall_target, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 2296u));
            // Register 0 supplies the zero stored at offset 24.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 24u, (*ctx).GetU32(0));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }

        (*ctx).SetS32(2, 1);
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Only sets register 2 to 1 and returns.
    /// </summary>
    public static unsafe void sub_0024BCC8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407624u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, 1);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Only sets register 2 to 1 and returns.
    /// </summary>
    public static unsafe void sub_0024BCD0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407632u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, 1);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the 32-bit word at offset 28 of the object in register 4. This is the field that
    /// sub_0024BD10 clamps to the range 0 to 1024.
    /// </summary>
    public static unsafe void sub_0024BCD8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407640u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 28u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Reads offset 28 of the object in register 4 and compares it with register 5. It stores 1 at
    /// offset 40 only when they differ, then hands off to sub_001F4BD0 with register 4 still
    /// pointing at the object.
    /// </summary>
    public static unsafe void sub_0024BCE0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407648u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 28u));
        // The comparison is taken before register 2 is reused for the constant 1, which is also
        // the value stored at offset 40.
        bool nfp_temp0 = ((*ctx).GetU64(5) == (*ctx).GetU64(2));
        (*ctx).SetS32(2, 1);

        if (!nfp_temp0)
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 40u, (*ctx).GetU32(2));
        }

        (*ctx).SetU64(31, 2407680ul);
        // Register 2 is 1 when sub_001F4BD0 is entered.
        sub_001F4BD0(ctx, ram);
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Saves registers 16 to 18 and keeps the object (register 4) and arguments 6 and 7 in them
    /// across the call to sub_001F4BD0. It then stores argument 6, clamped to 0 through 1024, at
    /// offset 28. Argument 7, converted as an unsigned value to a float and scaled by a fixed
    /// constant, goes back to an integer at offset 40. It returns 1.
    /// </summary>
    public static unsafe void sub_0024BD10(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407696u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2407736ul);
        // Offset 40 is cleared before sub_001F4BD0 runs and only gets its final value at the end
        // of this function.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 40u, (*ctx).GetU32(0));
        sub_001F4BD0(ctx, ram);
        // Both range tests on the saved argument 6 are computed before branching.
        bool nfp_temp0 = ((*ctx).GetS64(16) >= 0L);
        (*ctx).SetU64(2, ((*ctx).GetS64(16) < 1025L) ? 1UL : 0UL);

        // The three branches clamp the value. For example, -5 stores 0, 700 stores 700 (it is
        // below 1025), and 2000 stores 1024.
        if (!nfp_temp0)
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28u, (*ctx).GetU32(0));
        }
        else if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28u, (*ctx).GetU32(16));
        }
        else
        {
            (*ctx).SetS32(2, 1024);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28u, (*ctx).GetU32(2));
        }

        // The sign test uses all 64 bits of register 17, while the halving on the next line uses
        // only its low 32 bits.
        bool nfp_temp2 = ((*ctx).GetS64(17) < 0L);
        (*ctx).SetS32(3, (int)((uint)(*ctx).GetU32(17) >> 1));

        // Non-negative values convert directly. Otherwise the value is halved with its low bit
        // ORed back in, converted, and doubled, so it is treated as unsigned without overflowing
        // the signed conversion.
        if (!nfp_temp2)
        {
            (*ctx).SetFpuBits(1, (*ctx).GetU32(17));
            (*ctx).F[1] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
        }
        else
        {
            (*ctx).SetU64(2, (*ctx).GetU64(17) & 1UL);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            (*ctx).SetFpuBits(1, (*ctx).GetU32(2));
            (*ctx).F[1] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
            (*ctx).F[1] = Castaway.Core.Ps2Float.Add((*ctx).F[1], (*ctx).F[1]);
        }

        (*ctx).SetS32(1, 1022885888);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 15888UL);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).SetS32(2, 1);
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetFpuBits(1, (uint)Castaway.Core.Ps2Float.CvtWS((*ctx).F[0]));
        // The scaled float is converted back to an integer by Ps2Float.CvtWS and becomes the final
        // value at offset 40.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 40u, (*ctx).GetFpuBits(1));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Only returns 512, the same amount that sub_0024BF10 subtracts from offset 32.
    /// </summary>
    public static unsafe void sub_0024BDC0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407872u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, 512);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at offset 32 of the object in register 4. It then calls two table handlers
    /// only when three things hold: the object matches offset 12 of the global structure, offset 16
    /// of that structure is zero, and offset 40 of the object is zero. The function always returns
    /// 1.
    /// </summary>
    public static unsafe void sub_0024BDC8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2407880u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(2, 5308416);
        // Registers 16 to 19 and the return address are saved because the nested calls below
        // overwrite them.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 2296u));
        // Offset 32 is written before any check, so it is updated even when no handler runs.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 32u, (*ctx).GetU32(5));
        (*ctx).SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
        // Register 19 keeps the current object from offset 12, which equals register 4 whenever
        // the calls proceed.
        bool nfp_temp0 = !((*ctx).GetU64(19) == (*ctx).GetU64(4));
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));

        if (!nfp_temp0)
        {
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16u));
            bool nfp_temp1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 1);

            // A non-zero word at offset 16 of the global structure skips both handler calls.
            if (!nfp_temp1)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 40u));
                bool nfp_temp2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(2, 1);

                // A non-zero offset 40 on the object also skips them. sub_0024BD10 sets that
                // field, and this check reads it back.
                if (!nfp_temp2)
                {
                    (*ctx).SetS32(18, 4849664);
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1648u));
                    (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    (*ctx).SetS32(2, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 112u)));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 112);
                    (*ctx).SetU64(31, 2407984ul);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + (*ctx).GetS32(2));
                    // sub_0024BEF8 leaves its float in F[0] and does not touch register 16, which
                    // still points at table slot 112.
                    sub_0024BEF8(ctx, ram);
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                    (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(0));
                    // The handler comes from slot 116. Its float argument goes in F[12] and its
                    // register 4 argument is the table pointer plus the signed adjustment from
                    // slot 112.
                    uint nfp_secall_target = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 2408000ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(nfp_secall_target, ctx, ram);
                    (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1648u));
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    (*ctx).SetS32(2, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 128u)));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 128);
                    (*ctx).SetU64(31, 2408028ul);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + (*ctx).GetS32(2));
                    // The table pointer is reloaded because the first handler may change
                    // registers. sub_0024BF10 then computes the second float from offset 32.
                    sub_0024BF10(ctx, ram);
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    uint nfp_secall_target1 = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 2408044ul);
                    (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(0));
                    // The second handler comes from slot 132, adjusted by slot 128, and receives
                    // the float from sub_0024BF10 in F[12].
                    Castaway.Core.RuntimeDispatcher.CallIndirect(nfp_secall_target1, ctx, ram);
                    (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
                }
            }
        }

        (*ctx).SetS32(2, 1);
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Only returns the constant 22050 in register 2.
    /// </summary>
    public static unsafe void sub_0024BE90(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2408080u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, 22050);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Only sets register 2 to 1 and returns.
    /// </summary>
    public static unsafe void sub_0024BE98(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2408088u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, 1);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Only sets register 2 to 1 and returns.
    /// </summary>
    public static unsafe void sub_0024BEA0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2408096u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, 1);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// When register 4 is the object held at offset 12 of the global structure, it zeroes offset 16
    /// of the object and offsets 24 and 12 of the structure, then calls the handler from table slot
    /// 76. Otherwise it changes no memory.
    /// </summary>
    public static unsafe void sub_0024BEA8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2408104u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, 5308416);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 2296u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
        // The return address is reloaded right away for the no-match path. The match path reloads
        // it again after its call.
        bool nfp_temp0 = !((*ctx).GetU64(2) == (*ctx).GetU64(4));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

        if (!nfp_temp0)
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16u, (*ctx).GetU32(0));
            (*ctx).SetS32(2, 4849664);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 24u, (*ctx).GetU32(0));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1648u));
            // Offset 12 is cleared before the handler runs, so the handler no longer sees this
            // object as current.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12u, (*ctx).GetU32(0));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 72u)));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 76u));
            // Register 4 becomes the table pointer plus the signed 16-bit adjustment from offset
            // 72; the handler address comes from offset 76.
            uint nfp_secall_target = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 2408172ul);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(nfp_secall_target, ctx, ram);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Converts the integer at offset 28 of the object in register 4 to a float and multiplies it
    /// by a fixed constant, leaving the result in F[0]. It builds no stack frame and calls nothing.
    /// </summary>
    public static unsafe void sub_0024BEF8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2408184u, ctx, ram))
        {
            return;
        }

        (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 28u));
        (*ctx).F[1] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
        (*ctx).SetS32(1, 981467136);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Subtracts 512 from the integer at offset 32 of the object in register 4, converts the result
    /// to a float and scales it by a fixed constant into F[0]. For example, 512 yields 0.0 and 768
    /// yields 256 times the constant.
    /// </summary>
    public static unsafe void sub_0024BF10(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2408208u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 32u));
        (*ctx).SetS32(1, 989855744);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -512);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
        (*ctx).F[0] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Initializes the record at register 4 and pushes it onto the list whose head is at
    /// 4784128+9384. It stamps the record with the current value of the counter at 4784128+9388 and
    /// then increments that counter. It calls sub_00261040 on the part of the record starting at
    /// offset 20, clears offset 16 and returns the record in register 2.
    /// </summary>
    public static unsafe void sub_0024BF38(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2408248u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetS32(5, 4784128);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetS32(6, 4784128);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 9388u));
        (*ctx).SetS32(2, 4980736);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 9384u));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -14304);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(3));
        (*ctx).SetS32(2, 4980736);
        // Offset 0 receives the previous list head, which links the new record in front of it.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(4));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -18176);
        // The record becomes the new head. For example, with the counter at 7, the record holds 7
        // at offset 8 and the global counter becomes 8.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 9384u, (*ctx).GetU32(16));
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 20);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 9388u, (*ctx).GetU32(3));
        (*ctx).SetU64(31, 2408336ul);
        // Offset 12 receives its final value here, replacing the one stored earlier.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
        // sub_00261040 receives the address 20 bytes into the record in register 4.
        sub_00261040(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Offset 16 is cleared only after sub_00261040 returns.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
