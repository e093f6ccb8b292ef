/*
 * These two routines run guest code against a CPU register context and a flat RAM buffer. Register
 * 29 serves as the stack pointer, register 31 as the return address, register 0 as a constant
 * zero, and register 2 carries call results. sub_0017E7F0 walks a two-level table reached through
 * the pointer at offset 380 of its argument. For each 32-byte record it visits that record's
 * 132-byte entries, fills each entry's word at +8 on first use, and calls sub_00189EE8 with a
 * stack parameter block when a flag bit is set. sub_0017E9B0 hands the argument's pointer at 380
 * and a 16-entry list to sub_004525B8, rebuilds both, and calls sub_003DB1D8 when the float at 152
 * changes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object pointer, which is copied to register 18 and used throughout. The
    /// frame is 176 bytes: 128-bit saves of registers 16 to 21 sit at 80 to 160, register 31 sits
    /// at 64, and the low 60 bytes form a parameter block for sub_00189EE8.
    /// </summary>
    public static unsafe void sub_0017E7F0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the routine exits before touching the
        // stack, so no register or frame state is changed.
        if (RuntimeDispatcher.CheckEntry(1566704, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU64(31));
        // The pointer at object+380 gates all the work; if it is zero the routine goes straight to
        // the restore sequence.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 380u)));
        var __l_pcLow = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        if (!__l_pcLow)
        {
        // The record count comes from +80 of the pointed-to block and the record base from +76.
        // The base stays zero when the count is zero, but the later loop test on the same count
        // keeps the base from being read.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 80u)));
        var __l_pcLow465 = (bool)(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__l_pcLow465)
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 76u)));
        }
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // The two steps give 1638400 + 16928 = 1655328, which is stored at sp+40.
        ctx->SetS32(2, 1638400);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 128u)));
        ctx->SetS32(2, ctx->GetS32(2) + 16928);
        ctx->SetS32(3, 8192);
        ctx->SetS32(4, ctx->GetS32(18) + 388);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28u), ctx->GetU32(4));
        // The parameter block is zeroed slot by slot, except sp+4, sp+28, sp+32, sp+36 and sp+40,
        // which receive the values prepared above. The loop later overwrites sp+4, sp+44 and sp+52
        // for each call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), ctx->GetU32(0));
        // If the word at object+128 is zero, the default pair below is written, with sp+24 set to
        // object+144.
        var __l_pcLow468 = (bool)(ctx->GetU64(7) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(18));
        var __l_writeDefault = true;
        if (!__l_pcLow468)
        {
        // A two-step lookup through +44 and then +24 decides whether sp+24 receives a computed
        // flag word or the default address object+144.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 44u)));
        var __l_pcLow473 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        if (__l_pcLow473)
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24u)));
        }
        var __l_pcLow477 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(18) + 144);
        if (!__l_pcLow477)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 380u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 128u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 156u)));
        // The result is 1 for any nonzero word at +156, and that bit is ORed into the object's
        // +128 value. For example, 4 with a nonzero field gives 5, which is stored at both sp+24
        // and sp+48.
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(3));
        __l_writeDefault = false;
        }
        }
        else
        {
        ctx->SetS32(2, ctx->GetS32(18) + 144);
        }

        // The default path also runs when the lookup chain ends in zero, because register 2 was
        // reset to object+144 just before the test.
        if (__l_writeDefault)
        {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(2));
        }

        var __l_pcLow481 = (bool)(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        if (!__l_pcLow481)
        {
        var __l_pcLow515 = false;
        do
        {
        // The entry count is taken from record+4 and the entry array from record+0. A count of
        // zero or less skips this record's inner loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
        var __l_pcLow486 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__l_pcLow486)
        {
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
        }
        // The remaining record count minus one and the next record address, base + 32, are kept in
        // registers 19 and 20 so they survive the calls inside the inner loop.
        ctx->SetS32(19, ctx->GetS32(6) + -1);
        var __l_pcLow488 = (bool)(ctx->GetS64(2) <= 0L);
        ctx->SetS32(20, ctx->GetS32(5) + 32);
        if (!__l_pcLow488)
        {
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(21, 5832704);

        var __l_pcLow510 = false;
        do
        {
        // The word at entry+8 acts as a cache: when it is zero, sub_004127D8 is called with
        // 5832704 - 6384 = 5826320, the word at entry+12, and two zero arguments. Its result is
        // stored back so later passes reuse it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
        var __l_pcLow491 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        if (!__l_pcLow491)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
        }
        else
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
        ctx->SetS32(4, ctx->GetS32(21) + -6384);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1567008UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
        }

        // The target block is taken from +20 of the cached object; if that is zero, the code falls
        // back to the +20 field of the object at +24, or to zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
        var __l_pcLow499 = !((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        if (!__l_pcLow499)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
        var __l_pcLow504 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__l_pcLow504)
        {
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
        }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
        // Only targets whose flag word at +4 has bit 2048 set get a call. For those, sp+44, sp+52
        // and sp+4 are refreshed from the entry and target, and register 5 points at the stack
        // block.
        ctx->SetU64(2, ctx->GetU64(2) & 2048UL);
        var __l_pcLow506 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!__l_pcLow506)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        // Register 4 for sub_00189EE8 is the word at object+28.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
        ctx->SetU64(31, 1567092UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(2));
        sub_00189EE8(ctx, ram);
        }

        // Register 17 counts down the entries while register 16 steps 132 bytes per entry. For
        // example, a count of 3 visits base, base+132 and base+264.
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        __l_pcLow510 = !((bool)(ctx->GetU64(17) == ctx->GetU64(0)));
        ctx->SetS32(16, ctx->GetS32(16) + 132);
        } while (__l_pcLow510);
        }

        // The outer loop moves on to the next record and stops when the remaining count reaches
        // zero.
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        __l_pcLow515 = !((bool)(ctx->GetU64(6) == ctx->GetU64(0)));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        } while (__l_pcLow515);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        }
        }

        // The saved registers are restored in any order from their fixed slots; register 29 is
        // restored last so the slots are still addressed correctly.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Register 4 is the object pointer, kept in register 17. Registers 5 and 6 are stored at
    /// object+48 and object+128, unless the early-exit check below skips the body. FPU register 20
    /// is saved at sp+48 because it holds the old scale during the routine.
    /// </summary>
    public static unsafe void sub_0017E9B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1567152, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetFpuBits(20));
        // When the pointer at object+380 is zero, the old scale is set to the IEEE-754 bit pattern
        // of 1.0. Otherwise the scale is read from +152 of the pointed-to block, unless that
        // block's +8 already equals object+364, in which case the body is skipped.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380u)));
        var __l_pcLow = !((bool)(ctx->GetU64(4) == ctx->GetU64(0)));
        var __l_pcLow523 = false;
        if (__l_pcLow)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 364u)));
        __l_pcLow523 = (bool)(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        if (!__l_pcLow523)
        {
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 152u)));
        }
        }
        else
        {
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        }

        if (!__l_pcLow523)
        {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 48u), ctx->GetU32(5));
        var __l_pcLow530 = (bool)(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 128u), ctx->GetU32(6));
        if (!__l_pcLow530)
        {
        ctx->SetU64(31, 1567240UL);
        // Register 4 still holds the pointer from object+380 here. The field is cleared after the
        // call so it is never passed twice.
        sub_004525B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 380u), ctx->GetU32(0));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 376u)));
        var __l_pcLow605 = (bool)(ctx->GetS64(2) <= 0L);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__l_pcLow605)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 372u)));

        var __l_pcLow610 = false;
        do
        {
        // Entries are 16 bytes wide: index i reads the word at base + 16*i + 4, so i = 2 reads
        // base+36. The count and base are reread after each call, so changes those calls make are
        // seen by the loop.
        ctx->SetS32(2, (int)(ctx->GetU32(16) << 4));
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(31, 1567284UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
        sub_004525B8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 376u)));
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0);
        __l_pcLow610 = !((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
        if (__l_pcLow610)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 372u)));
        }
        } while (__l_pcLow610);
        }

        ctx->SetU64(31, 1567308UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 376u), ctx->GetU32(0));
        // The result of sub_003BD250 becomes register 4 for sub_003BFF60, with the old list base
        // at object+372 as register 5. The base and object+368 are then zeroed.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 372u)));
        ctx->SetU64(31, 1567320UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 364u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 372u), ctx->GetU32(0));
        var __l_pcLow543 = (bool)(ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 368u), ctx->GetU32(0));
        var __l_pcLow548 = false;
        if (!__l_pcLow543)
        {
        // When object+364 is nonzero, sub_004127D8 is called with 5832704 - 16576 = 5816128, that
        // value, and two zero arguments. Its result replaces object+380, and a zero result skips
        // the whole rescale block below.
        ctx->SetS32(4, 5832704);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -16576);
        ctx->SetU64(31, 1567356UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        __l_pcLow548 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 380u), ctx->GetU32(2));
        if (!__l_pcLow548)
        {
        ctx->SetU64(31, 1567372UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_00452618 is called on the new pointer only when sub_00454948 reports nonzero.
        // sub_0017EB08 then receives the object itself.
        sub_00454948(ctx, ram);
        var __l_pcLow553 = !((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
        if (__l_pcLow553)
        {
        ctx->SetU64(31, 1567388UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380u)));
        sub_00452618(ctx, ram);
        }

        ctx->SetU64(31, 1567396UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0017EB08(ctx, ram);
        }
        }

        // This block also runs when object+364 was zero, because the skip flag is set only by a
        // zero result from sub_004127D8.
        if (!__l_pcLow548)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380u)));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        var __l_pcLow556 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        if (!__l_pcLow556)
        {
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 152u)));
        }

        // The new scale defaults to 1.0 when object+380 is zero. When the new and old scales
        // differ, their ratio is passed to sub_003DB1D8 in FPU register 12, with object+144 as
        // both register 4 and register 5. For example, an old scale of 2.0 and a new one of 3.0
        // give 1.5.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
        var __l_pcLow563 = (bool)(ctx->Cop1Condition);
        ctx->SetS32(4, ctx->GetS32(17) + 144);
        if (!__l_pcLow563)
        {
        ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[20]);
        ctx->SetU64(31, 1567452UL);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003DB1D8(ctx, ram);
        }

        ctx->SetU64(31, 1567460UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 380u)));
        // sub_00454A28 receives the current pointer at object+380, and a nonzero result stores
        // zero at object+368.
        sub_00454A28(ctx, ram);
        var __l_pcLow591 = !((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
        if (__l_pcLow591)
        {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 368u), ctx->GetU32(0));
        }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        }

        // FPU register 20 is restored from sp+48, so the caller never sees the old scale that was
        // loaded into it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
