/*
 * Small routines that work on a CpuContext register file and guest memory through Ps2Memory. Each
 * starts by asking RuntimeDispatcher.CheckEntry whether to stop at once, takes arguments in
 * registers 4–7, leaves its result in register 2, and exits through RuntimeDispatcher.OnReturn
 * with the address in register 31. Routines that call others first save register 31, and whichever
 * of registers 16–19 they use, in a frame taken from register 29, and restore them before leaving.
 * Several call through a function pointer stored beside a signed 16-bit adjustment that is added
 * to the object pointer first. Register 0 reads as zero, so adding it is a plain copy.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00253F20(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine does nothing more, not even a return through
        // OnReturn; the same guard opens every routine below.
        if (RuntimeDispatcher.CheckEntry(0x253f20, ctx, ram)) return;
        // A non-zero pointer in register 5 gets a zero word first, so on paths that never store a
        // scaled value the caller still reads 0 there.
        if (ctx->GetU64(5) != ctx->GetU64(0))
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), (uint)ctx->GetU32(0));
        // Register 2 holds a base for two globals read with offsets 4294966724 and 4294966712; the
        // 32-bit unsigned sum wraps, so these reach base minus 572 and base minus 584.
        ctx->SetS32(2, 4849664);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 296));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294966724));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 292));
        // The word at object+296 works as a float accumulator that grows by the global float at
        // base−572 on each call; F2 keeps that increment for the scaling below.
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 296, (uint)ctx->GetFpuBits(1));
        // Register 6 is the object linked at +292; the branch is taken when that object's own +292
        // link points back to this one, so the two reference each other.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 292));
        if (ctx->GetU64(2) == ctx->GetU64(4))
        {
            // In the mutual-link case this object's +300 and +296 are cleared, then the partner's
            // +300 decides whether the pair is broken up or its +304 is only updated.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 300, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 296, (uint)ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 300));
            bool _b_f6 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!_b_f6)
            {
                // Partner's +300 is zero, so both +292 links are cleared, which breaks the pair
                // from both sides.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6) + 292, (uint)ctx->GetU32(0));
                bool _b_e2 = ctx->GetU64(5) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 292, (uint)ctx->GetU32(0));
                if (!_b_e2)
                {
                    ctx->SetS32(2, 4849664);
                    // Register 4 is overwritten here with this object's +304 word, so the object
                    // pointer is gone after this point; only register 5 is still used.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 304));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294966712));
                    bool _b_ec = ctx->GetU64(2) == ctx->GetU64(4);
                    // The subtraction runs even when the values match, but its result is used only
                    // when they differ.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    if (!_b_ec)
                    {
                        // The integer difference moves into the F0 bits, CvtSW turns it into a
                        // float, and the increment scales it; e.g. global 100, object+304 40,
                        // increment 0.5 gives 60 × 0.5 = 30.0, stored through register 5.
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), (uint)ctx->GetFpuBits(0));
                    }
                }
            }
            else
            {
                // Partner's +300 is non-zero, so the global at base−584 is copied into the
                // partner's +304 and the links stay in place.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294966712));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6) + 304, (uint)ctx->GetU32(3));
            }
            // Both mutual-link outcomes return 1.
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // F0 holds the constant's bit pattern; when it is less than or equal to the new
        // accumulator in F1, +296 and +300 are reset and 1 is returned, otherwise 0 is returned
        // and the accumulator is kept.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 296, (uint)ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 300, (uint)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_00253FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x253fd8, ctx, ram)) return;
        // An 80-byte frame holds registers 16–19 as 128-bit values and register 31, so they
        // survive the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // Shifting left, then arithmetically right, by 16 sign-extends the low half of register 6
        // into register 18; e.g. 0x0001FFFF becomes −1.
        ctx->SetS32(6, (int)((uint)ctx->GetU32(6) << 16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(6) >> 16);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // Register 31 is set before each call to the address that follows it, matching how these
        // routines return through OnReturn with register 31.
        ctx->SetU64(31, 0x25400cul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 236));
        sub_0019ECD0(ctx, ram);
        // The word at the pointer returned by sub_0019ECD0 locates a table; its +112 halfword is
        // added to that pointer, and the function at +116 is called with register 5 restored from
        // register 16.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 112));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 116));
        {
            uint _tmp_fcn_fa = (uint)ctx->GetU32(6);
            ctx->SetU64(31, 0x254024ul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_tmp_fcn_fa, ctx, ram);
        }
        // A zero result ends the routine with 0; otherwise the result goes into register 7 as an
        // argument of the second call.
        bool _b_f1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        if (!_b_f1)
        {
            // The second call goes through the table at object+80 (adjustment at +80, function at
            // +84), with register 5 taken from word +12 of the object at +236, register 6 the
            // sign-extended value and register 8 the saved register 7 argument; its register 2
            // result is returned unchanged.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 80));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 236));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 80));
            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 84));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + 12));
            {
                uint _tmp_fcn_138 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x254050ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_tmp_fcn_138, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_00254078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254078, ctx, ram)) return;
        // Returns 1 exactly when the signed halfword at +18 of the object pointed to by +232
        // equals 12: XOR gives 0 only on a match, and an unsigned compare with 1 turns 0 into 1
        // and anything else into 0; e.g. 12 yields 1, while 13 or −1 yields 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 232));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 18));
        ctx->SetU64(2, ctx->GetU64(2) ^ 0xcul);
        ctx->SetU64(2, ((ulong)ctx->GetU64(2) < (ulong)1ul) ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_00254090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254090, ctx, ram)) return;
        // Same test as sub_00254078, but against 2: a halfword of 2 returns 1 and any other value
        // returns 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 232));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 18));
        ctx->SetU64(2, ctx->GetU64(2) ^ 0x2ul);
        ctx->SetU64(2, ((ulong)ctx->GetU64(2) < (ulong)1ul) ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_002540A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2540a8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Calls sub_00215868 on the sub-object at +132 with 55 in register 5, then returns the
        // byte at the address it gives back, zero-extended to 0–255.
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2540bcul);
        ctx->SetS32(5, 55);
        sub_00215868(ctx, ram);
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_002540D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2540d0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Only the low byte of register 5 is kept, e.g. 0x1FF becomes 0xFF, and it stays in
        // callee-saved register 18 across the indirect call.
        ctx->SetU64(18, ctx->GetU64(5) & 0xfful);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 392));
        // The function at +396 of the table at +80 is called with the object pointer adjusted by
        // the halfword at +392.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 396));
        {
            uint _tmp_fcn_e0 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x254100ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_tmp_fcn_e0, ctx, ram);
        }
        // Register 17 holds that result across sub_00215D90, which gets the sub-object at +132, 55
        // and the byte; the routine returns the first call's result, not the result of
        // sub_00215D90.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(16) + 132);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x254114ul);
        ctx->SetS32(5, 55);
        sub_00215D90(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_00254130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254130, ctx, ram)) return;
        // Writes 1 through both register 5 and register 6 and also returns 1; if both point at the
        // same word, it is written twice.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6), (uint)ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_00254140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254140, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x254150ul);
        // Forwards to sub_002193B8 with the object pointer moved to its +132 sub-object; whatever
        // it leaves in register 2 is returned.
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        sub_002193B8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_00254160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254160, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A non-zero word at +84 is passed to sub_003C0540 before +84 is replaced at the end, so
        // the old value is handed over before it is lost.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 84));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 232));
        }
        else
        {
            ctx->SetU64(31, 0x254184ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 232));
        }
        // The signed halfword at +116 of the object at +232 becomes the count at +88, with 0
        // replaced by 8.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 116));
        bool _b_174 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 88, (uint)ctx->GetU32(3));
        if (!_b_174)
        {
            ctx->SetS32(2, 8);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 88, (uint)ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 88));
        ctx->SetU64(31, 0x2541a8ul);
        // The count is doubled for sub_003C0418, e.g. 0 → 8 → 16 or 5 → 10, and its result becomes
        // the new +84 word.
        ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 1));
        sub_003C0418(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 84, (uint)ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_002541C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2541c0, ctx, ram)) return;
        // The 16-byte frame is reserved and released without storing anything in it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        {
            bool _b_1f0;
            // A do-while whose counter stops on reaching 3 zeroes exactly three words, at offsets
            // 0, 4 and 8.
            do
            {
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(2, ((ulong)ctx->GetU64(5) < (ulong)3ul) ? 1UL : 0UL);
                _b_1f0 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (_b_1f0);
        }
        // With register 3 at object+12, the words at 12, 20 and 16 are cleared, then eight
        // halfwords covering offsets 30–45; bytes 24–29 are left as they were.
        ctx->SetS32(3, ctx->GetS32(4) + 12);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 12, (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 8, (uint)ctx->GetU32(0));
        // The object pointer itself is returned in register 2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 4, (uint)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 30, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 32, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 34, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 38, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 40, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 36, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 42, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + 44, (ushort)ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static unsafe void sub_00254228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254228, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Registers 16 and 17 keep the object and the flags argument, because registers 4 and 5
        // are reused before the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        // The words at +12 and +16 are compared unsigned; when +12 is below +16, register 3 steps
        // by 2 until it is no longer below, e.g. 10 with limit 15 goes 12, 14, 16. On either path,
        // register 4 then holds the word at +12.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4));
        ctx->SetU64(2, ((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5)) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 2);
            while (true)
            {
                ctx->SetU64(2, ((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 2);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        }
        // A non-zero +12 word is handed to sub_003C0540.
        bool _b_2dc = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17) & 0x1ul);
        if (!_b_2dc)
        {
            ctx->SetU64(31, 0x25428cul);
            sub_003C0540(ctx, ram);
            // The bit 0 test of register 17 is redone after the call, so the decision uses the
            // saved argument and not the register 2 value left by sub_003C0540.
            ctx->SetU64(2, ctx->GetU64(17) & 0x1ul);
        }
        // With bit 0 clear, the routine returns the 0 from the AND; with it set, sub_003C0480 is
        // called on the object and its register 2 is returned.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        }
        else
        {
            ctx->SetU64(31, 0x2542a0ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

}
