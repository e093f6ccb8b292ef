/*
 * Three routines work on a CpuContext register file and a guest memory block `ram`. They take
 * arguments in registers 4 to 6 and get call results back in register 2. Spilled registers live in
 * a stack frame addressed by register 29, and each routine leaves through the return address in
 * register 31. sub_0021AB08 tests an object using sub_00245708 results and virtual calls through
 * the table at offset 80, then zeroes a four-halfword destination record and copies parts of a
 * source record into it according to two flags. sub_0021ADA0 runs similar tests to scale a signed
 * halfword and passes the result to sub_00215D90. sub_0021AF20 grows register 29 by 160 and
 * continues into sub_0021AF28.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_0021AB08 @ 0x21AB08
    public static void sub_0021AB08(CpuContext* ctx, byte* ram)
    {
        // Register 4 is the object, kept in register 17. Register 6 is the destination record,
        // kept in 18. Register 5 is the source record, kept in 19. Registers 20 and 21 become the
        // two flags that decide what gets copied at the end. When CheckEntry reports true, the
        // body and the frame setup are skipped.
        if (RuntimeDispatcher.CheckEntry(0x21AB08, ctx, ram)) return;
        // The frame is 128 bytes. The saved registers sit at offsets 16 to 127, and bytes 0 to 2
        // are used later as a three-byte scratch block.
        ctx->SetS32(29, ((ctx->GetS32(29)) + (-128)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Adding register 0 is used as a plain copy throughout, register 0 being read as zero.
        ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ((ctx->GetU64(6)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetU64(19, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // Both flags start at zero. The paths that jump straight to l_0021AD00 therefore leave the
        // destination zeroed with nothing copied.
        ctx->SetU64(20, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x21AB40u);
        ctx->SetU64(21, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        sub_00245708(ctx, ram);
        // XOR with 14 gives zero exactly when sub_00245708 returned 14. In that case the whole
        // test block is skipped, and register 3 = 3 sets up the four-halfword clear.
        ctx->SetU64(2, ((ctx->GetU64(2)) ^ (14u)));
        ctx->SetS32(3, 3);
        if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x21AB54u);
            ctx->SetU64(4, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
            sub_00245708(ctx, ram);
            // A result of 5 takes the short path. The table pointer at offset 80 goes into
            // register 3, and control moves on to the second virtual call.
            ctx->SetU64(2, ((ctx->GetU64(2)) ^ (5u)));
            if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u)));
            }
            else
            {
                ctx->SetU64(4, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                ctx->SetU64(31, 0x21AB6Cu);
                // Register 16 is cleared first, so any result other than 8 counts as a failed
                // check.
                ctx->SetU64(16, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                sub_00245708(ctx, ram);
                ctx->SetS32(3, 8);
                if ((ctx->GetU64(2)) == (ctx->GetU64(3)))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u)));
                    // Table offset 8 holds a signed halfword that is added to the object pointer,
                    // and offset 12 holds the call target. Register 16 becomes 1 when that call
                    // returns nonzero.
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u)));
                    uint t0_0021AB84 = (uint)ctx->GetU32(2);
                    ctx->SetU64(31, 0x21AB8Cu);
                    ctx->SetS32(4, ((ctx->GetS32(17)) + (ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(t0_0021AB84, ctx, ram);
                    ctx->SetU64(16, ((ctx->GetU64(0)) < (ctx->GetU64(2)) ? 1ul : 0ul));
                }
                // This base value is loaded before the branch because the l_0021ABE8 path reads
                // from it straight away.
                ctx->SetS32(2, 5308416);
                if ((ctx->GetU64(16)) == (ctx->GetU64(0)))
                {
                    goto l_0021ABE8;
                }
                // The check passed, so the table pointer is reloaded and control falls into the
                // same virtual call used for result 5.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u)));
            }
            // This is the second virtual call, made through table offsets 24 and 28 with the same
            // signed-halfword adjustment of the object pointer.
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
            uint t0_0021ABA4 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x21ABACu);
            ctx->SetS32(4, ((ctx->GetS32(17)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(t0_0021ABA4, ctx, ram);
            // The word at offset 320 of the returned object is preferred. When that word is zero,
            // the returned object itself is used.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 320u)));
            ctx->SetS32(5, 29);
            if ((ctx->GetU64(16)) == 0ul)
            {
                ctx->SetU64(16, ctx->GetU64(2));
            }
            ctx->SetU64(31, 0x21ABC0u);
            // sub_00215868 is given the chosen object plus 132, with register 5 set to 29. A
            // nonzero signed halfword at the returned address sets flag 20 to 1.
            ctx->SetS32(4, ((ctx->GetS32(16)) + (132)));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))));
            ctx->SetU64(20, ((ctx->GetU64(0)) < (ctx->GetU64(3)) ? 1ul : 0ul));
            // Register 5 is set again rather than relied on after the call.
            ctx->SetS32(5, 29);
            if ((ctx->GetS64(20)) <= (long)(0u))
            {
                goto l_0021ACFC;
            }
            // With the flag set, the lookup is repeated on the object stored at offset 316. A zero
            // there clears flag 20, so both lookups must be nonzero for it to stay set.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u)));
            ctx->SetU64(31, 0x21ABDCu);
            ctx->SetS32(4, ((ctx->GetS32(4)) + (132)));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))));
            if ((ctx->GetU64(3)) == 0ul)
            {
                ctx->SetU64(20, ctx->GetU64(0));
            }
            goto l_0021ACFC;
            l_0021ABE8:
            ctx->SetS32(4, ((ctx->GetS32(17)) + (132)));
            // On the failed-check path, register 16 takes a word from the base in register 2. The
            // lookup under 29 on the argument object supplies the unsigned halfword passed to
            // sub_001DFEA0 in register 5.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408u)));
            ctx->SetU64(31, 0x21ABF8u);
            ctx->SetS32(5, 29);
            sub_00215868(ctx, ram);
            ctx->SetZ32(5, ((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))));
            ctx->SetU64(31, 0x21AC04u);
            ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
            sub_001DFEA0(ctx, ram);
            // A nonzero result points at two words: the second becomes flag 21 and the first
            // becomes flag 20. A zero result leaves both flags at 0.
            if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
            {
                ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            }
            ctx->SetS32(3, 3);
            // When flag 21 is already nonzero, the bounds test and table lookup are skipped.
            if ((ctx->GetU64(21)) != (ctx->GetU64(0)))
            {
                goto l_0021AD00;
            }
            // The words at offsets 196 and 200 are shifted right by 4 with sign to give two
            // values, X and Y. For example, 0x35 becomes 3 and -20 becomes -2.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u)));
            ctx->SetS32(2, ((ctx->GetS32(2)) >> 4));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u)));
            ctx->SetS32(4, ((ctx->GetS32(4)) >> 4));
            // Each value is stored as a byte, and the byte is replaced by 0 when sign-extending it
            // does not give back the full value. X = 200 reads back as -56 and is stored as 0,
            // while X = 100 is kept.
            ctx->SetS32(3, (int)((ctx->GetU32(2)) << 24));
            ctx->SetS32(3, ((ctx->GetS32(3)) >> 24));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), ((byte)(ctx->GetU32(2))));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, ((byte)(ctx->GetU32(4))));
            if ((ctx->GetU64(3)) != (ctx->GetU64(2)))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), ((byte)(ctx->GetU32(0))));
            }
            ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u))));
            ctx->SetS32(2, (int)((ctx->GetU32(2)) << 24));
            ctx->SetS32(2, ((ctx->GetS32(2)) >> 24));
            if ((ctx->GetU64(2)) != (ctx->GetU64(4)))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, ((byte)(ctx->GetU32(0))));
            }
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))))));
            ctx->SetU64(6, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
            // Register 4 is the descriptor whose words at offsets 16 and 20 bound X and Y.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u)));
            // The low byte of the word at offset 224 completes the three-byte block at register 29
            // that is later passed to sub_00248DB8 and sub_00248DC0.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, ((byte)(ctx->GetU32(5))));
            // Register 2 ends at 0 only when 0 < X < word16 - 1 and 0 < Y < word20 - 1, compared
            // as signed values. Any other case sets it to 1 and skips the lookup. With a bound of
            // 10, X may range from 1 to 8.
            if ((ctx->GetS64(3)) > (long)(0u))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
                ctx->SetS32(2, ((ctx->GetS32(2)) + (-1)));
                ctx->SetU64(2, ((ctx->GetS64(3)) < (ctx->GetS64(2)) ? 1ul : 0ul));
                bool inFirstRange = (ctx->GetU64(2)) != (ctx->GetU64(0));
                ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u))));
                if (inFirstRange)
                {
                    ctx->SetS32(2, (int)((ctx->GetU32(2)) << 24));
                    ctx->SetS32(3, ((ctx->GetS32(2)) >> 24));
                    ctx->SetS32(2, 1);
                    if ((ctx->GetS64(3)) <= (long)(0u))
                    {
                        goto l_0021ACB0;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
                    ctx->SetS32(2, ((ctx->GetS32(2)) + (-1)));
                    ctx->SetU64(2, ((ctx->GetS64(3)) < (ctx->GetS64(2)) ? 1ul : 0ul));
                    bool inSecondRange = (ctx->GetU64(2)) != (ctx->GetU64(0));
                    ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                    if (inSecondRange)
                    {
                        goto l_0021ACB0;
                    }
                }
            }
            ctx->SetS32(2, 1);
            l_0021ACB0:
            ctx->SetS32(3, 3);
            if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
            {
                goto l_0021AD00;
            }
            // Register 17 is reused for the table at descriptor offset 32. Only registers 18 to 21
            // are read after this point.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944416u)));
            ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
            ctx->SetU64(31, 0x21ACC8u);
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u)));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(16, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
            ctx->SetU64(31, 0x21ACD4u);
            ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
            sub_00248DC0(ctx, ram);
            // sub_00248DB8's result times 4 indexes the word array at table offset 12.
            // sub_00248DC0's result is added to the word found there, and bit 3 of the byte at
            // that address sets flag 21 to 1.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(16, (int)((ctx->GetU32(16)) << 2));
            ctx->SetS32(5, 1);
            ctx->SetS32(16, ((ctx->GetS32(16)) + (ctx->GetS32(4))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(3, ((ctx->GetS32(3)) + (ctx->GetS32(2))));
            ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
            ctx->SetS32(2, (int)((ctx->GetU32(2)) >> 3));
            ctx->SetU64(2, ((ctx->GetU64(2)) & (1u)));
            if ((ctx->GetU64(2)) != 0ul)
            {
                ctx->SetU64(21, ctx->GetU64(5));
            }
            // Every path into the clear loop sets register 3 to 3 first.
            l_0021ACFC:
            ctx->SetS32(3, 3);
        }
        l_0021AD00:
        ctx->SetS32(2, ((ctx->GetS32(18)) + (6)));
        do
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), ((ushort)(ctx->GetU32(0))));
            ctx->SetS32(3, ((ctx->GetS32(3)) + (-1)));
            ctx->SetS32(2, ((ctx->GetS32(2)) + (-2)));
        } while ((ctx->GetS64(3)) >= (long)(0u));
        // When both flags are positive, halfwords 0, 2 and 6 are copied from source to
        // destination. Offset 4 stays zero.
        if ((ctx->GetS64(20)) > (long)(0u))
        {
            ctx->SetZ32(2, ((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)))));
            if ((ctx->GetS64(21)) > (long)(0u))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), ((ushort)(ctx->GetU32(2))));
                ctx->SetZ32(3, ((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2u))));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 2u, ((ushort)(ctx->GetU32(3))));
                ctx->SetZ32(2, ((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6u))));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 6u, ((ushort)(ctx->GetU32(2))));
                goto l_0021AD70;
            }
            // With flag 20 alone, the source's first halfword is sign-extended and halved toward
            // zero by adding its sign bit before the arithmetic shift. For example, -5 becomes -2
            // and 7 becomes 3. Only offset 0 is written.
            ctx->SetS32(2, (int)((ctx->GetU32(2)) << 16));
            ctx->SetS32(3, (int)((ctx->GetU32(2)) >> 31));
            ctx->SetS32(2, ((ctx->GetS32(2)) >> 16));
            ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(3))));
            ctx->SetS32(2, ((ctx->GetS32(2)) >> 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), ((ushort)(ctx->GetU32(2))));
            goto l_0021AD70;
        }
        // Register 16 is restored here because the jump to l_0021AD74 skips the restore at
        // l_0021AD70. When flag 21 is positive, halfwords 2 and 6 are copied.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        if ((ctx->GetS64(21)) <= (long)(0u))
        {
            goto l_0021AD74;
        }
        ctx->SetZ32(2, ((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2u))));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 2u, ((ushort)(ctx->GetU32(2))));
        ctx->SetZ32(3, ((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6u))));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 6u, ((ushort)(ctx->GetU32(3))));
        l_0021AD70:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        l_0021AD74:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ((ctx->GetS32(29)) + (128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0021ADA0 @ 0x21ADA0
    public static void sub_0021ADA0(CpuContext* ctx, byte* ram)
    {
        // Register 4 is the object, kept in register 16. The routine may end by calling
        // sub_00215D90 with the object plus 132, register 5 set to 7, and a signed 16-bit value in
        // register 6. Every other path returns without that call. Float register 20 is saved at
        // frame offset 64 because it holds the value being built.
        if (RuntimeDispatcher.CheckEntry(0x21ADA0, ctx, ram)) return;
        ctx->SetS32(29, ((ctx->GetS32(29)) + (-80)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u)));
        // A zero signed halfword at offset 20 of the record at offset 232 skips the owner check
        // and goes straight to the lookup.
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u))));
        if ((ctx->GetU64(3)) == (ctx->GetU64(0)))
        {
            ctx->SetS32(4, ((ctx->GetS32(16)) + (132)));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
            uint t0_0021ADD8 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x21ADE0u);
            ctx->SetS32(4, ((ctx->GetS32(16)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(t0_0021ADD8, ctx, ram);
            ctx->SetU64(3, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
            // Processing continues only when the returned object's word at offset 320 is zero or
            // equals that object. XOR below 1 means the two are equal. Otherwise control jumps to
            // the exit.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320u)));
            if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
            {
                ctx->SetU64(2, ((ctx->GetU64(3)) ^ (ctx->GetU64(2))));
                ctx->SetU64(2, ((ctx->GetU64(2)) < (1u) ? 1ul : 0ul));
            }
            else
            {
                ctx->SetS32(2, 1);
            }
            ctx->SetS32(4, ((ctx->GetS32(16)) + (132)));
            if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
            {
                goto l_0021AF00;
            }
        }
        ctx->SetS32(5, 7);
        ctx->SetU64(31, 0x21AE10u);
        // Register 18 keeps the object plus 132 for the final call. A nonzero signed halfword from
        // this lookup ends the routine early.
        ctx->SetU64(18, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))));
        if ((ctx->GetU64(3)) != (ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            goto l_0021AF04;
        }
        ctx->SetU64(31, 0x21AE24u);
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        sub_00245700(ctx, ram);
        // The signed halfword at offset 42 of sub_00245700's result is converted from integer to
        // float and becomes the starting value v.
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 42u))));
        ctx->SetFpuBits(20, ((uint)(ctx->GetU32(3))));
        ctx->F[20] = CvtSW((int)(ctx->GetFpuBits(20)));
        ctx->SetU64(31, 0x21AE3Cu);
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        sub_00245708(ctx, ram);
        // A sub_00245708 result of 5, a nonzero return from the offset-12 virtual call after
        // result 8, or a final result of 14 all lead to the multiply below. Any other outcome
        // reads the record at offset 232 and continues at l_0021AEA0.
        ctx->SetU64(2, ((ctx->GetU64(2)) ^ (5u)));
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x21AE50u);
            ctx->SetU64(17, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            sub_00245708(ctx, ram);
            ctx->SetS32(3, 8);
            if ((ctx->GetU64(2)) == (ctx->GetU64(3)))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u)));
                uint t0_0021AE68 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x21AE70u);
                ctx->SetS32(4, ((ctx->GetS32(16)) + (ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(t0_0021AE68, ctx, ram);
                ctx->SetU64(17, ((ctx->GetU64(0)) < (ctx->GetU64(2)) ? 1ul : 0ul));
            }
            if ((ctx->GetU64(17)) == (ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x21AE84u);
                ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                sub_00245708(ctx, ram);
                ctx->SetU64(2, ((ctx->GetU64(2)) ^ (14u)));
                if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u)));
                    goto l_0021AEA0;
                }
            }
        }
        // The constant K from bit pattern 1056964608 is used both as the multiplier and as the
        // addend at l_0021AEE0, so the result is v * K + K.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->F[20] = Mul(ctx->F[20], ctx->F[0]);
        goto l_0021AEE0;
        l_0021AEA0:
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18u))));
        ctx->SetU64(2, ((ctx->GetU64(2)) ^ (2u)));
        if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
        {
            ctx->SetFpuBits(20, ((uint)(ctx->GetU32(0))));
            goto l_0021AED8;
        }
        // A halfword of 9 at offset 138 scales v by the second constant before the addend is
        // applied.
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 138u))));
        ctx->SetS32(2, 9);
        if ((ctx->GetU64(3)) == (ctx->GetU64(2)))
        {
            ctx->SetS32(1, 1067450368);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            ctx->F[20] = Mul(ctx->F[20], ctx->F[0]);
        }
        l_0021AED8:
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        l_0021AEE0:
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        ctx->SetS32(5, 7);
        // The sum goes through CvtWS to a word, and its low 16 bits are sign-extended. A result of
        // 70000 is therefore passed as 4464.
        ctx->F[0] = Add(ctx->F[20], ctx->F[0]);
        ctx->SetFpuBits(1, ((uint)(CvtWS(ctx->F[0]))));
        ctx->SetS32(6, (int)(ctx->GetFpuBits(1)));
        ctx->SetS32(6, (int)((ctx->GetU32(6)) << 16));
        ctx->SetU64(31, 0x21AF00u);
        ctx->SetS32(6, ((ctx->GetS32(6)) >> 16));
        sub_00215D90(ctx, ram);
        l_0021AF00:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        l_0021AF04:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ((ctx->GetS32(29)) + (80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0021AF20 @ 0x21AF20
    public static void sub_0021AF20(CpuContext* ctx, byte* ram)
    {
        // Adds 160 to register 29 with no saves, then continues directly into sub_0021AF28 with
        // the same context and memory. It sets no return address and does not call OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x21AF20, ctx, ram)) return;
        ctx->SetS32(29, ((ctx->GetS32(29)) + (160)));
        sub_0021AF28(ctx, ram);
    }
}
