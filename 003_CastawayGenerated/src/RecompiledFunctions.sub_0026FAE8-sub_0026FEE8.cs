/*
 * Short routines that work on a shared register context and emulated memory, passing their inputs
 * in registers 4 and up. Each one first asks RuntimeDispatcher.CheckEntry whether to skip its
 * body, and ends either through RuntimeDispatcher.OnReturn with the address in register 31 or by
 * falling straight into the next routine. Routines that make nested calls first lower register 29
 * to reserve a frame. They save register 31 there, and also registers 16 and 17 when those carry
 * values across calls, load register 31 with the resume address before each call, and restore
 * everything before returning. Most of them set up, update or tear down fields of an object passed
 * in register 4, and several read or write global words between 0x50A694 and 0x514EA0. Two globals
 * are shared: sub_0026FBE4 records an object at 0x514C4C and sub_0026FC10 clears it, while
 * sub_0026FC70 and sub_0026FEE8 both clear 0x514C48.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Makes an optional indirect call that is gated by the word at 0x514C30 (0x510000 + 19504);
    /// when that word is zero the routine only returns. Otherwise it follows pointers from 0x511A34
    /// to an object in register 6, reads a descriptor whose address sits at offset 8 of that
    /// object, and calls the address stored at descriptor offset 36, with register 4 set to the
    /// object plus the signed 16-bit value at descriptor offset 32.
    /// </summary>
    public static unsafe void sub_0026FAE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body, frame setup included, is skipped and
        // no register or memory changes.
        if (RuntimeDispatcher.CheckEntry(0x0026FAE8u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)0x00510000u));
        // The 16-byte frame exists to keep register 31, because loading the resume address before
        // CallIndirect overwrites it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 19504u) + 0u));
        // Register 0 reads as zero, so this tests whether the gating word loaded just above is
        // zero.
        bool b_v0_eq_zero = ctx->GetU64(2) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        if (!b_v0_eq_zero)
        {
            ctx->SetS32(4, unchecked((int)0x00510000u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 6708u) + 0u));
            // Pointer chain: 0x511A34 holds p, [p] holds q, and [q] becomes the object in register
            // 6 that is adjusted below.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 0u));
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + 0u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u) + 0u));
            // The halfword is sign-extended, so 0xFFF8 reads as -8; with the object at 0x00600000,
            // register 4 becomes 0x005FFFF8 after the add below.
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 32u) + 0u));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36u) + 0u));
            uint t0_func = ctx->GetU32(3);
            ctx->SetU64(31, 0x0026FB20ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_func, ctx, ram);
        }
        // Restores the caller's return address and releases the frame, whichever branch ran.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00177FC8, passes its result with 0 and 1 to sub_00177F18, and records in the byte
    /// at 0x514EA0 (0x510000 + 20128) whether that second call returned nonzero: 1 if so, 0 if not.
    /// </summary>
    public static unsafe void sub_0026FB30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FB30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x0026FB40ul);
        sub_00177FC8(ctx, ram);
        // The result of the first call, left in register 2, becomes the first argument. Registers
        // 5 and 6 become 0 and 1.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0026FB50ul);
        ctx->SetS32(6, 1);
        sub_00177F18(ctx, ram);
        bool b_v0_eq_zero = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 3 carries the base only for the nonzero branch. The zero branch rebuilds the
        // same 0x510000 base in register 2.
        ctx->SetS32(3, unchecked((int)0x00510000u));
        if (!b_v0_eq_zero)
        {
            ctx->SetS32(2, 1);
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3) + 20128u) + 0u, (byte)ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x00510000u));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 20128u) + 0u, (byte)ctx->GetU32(0));
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x4BF728 (0x4C0000 - 2264) at offset 24 of the object in register 4, then calls
    /// sub_003C0480 only when bit 0 of register 5 is set. sub_0026FE08, sub_0026FE40, sub_0026FE78
    /// and sub_0026FEB0 have the same body and differ only in resume address.
    /// </summary>
    public static unsafe void sub_0026FB80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FB80u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, unchecked((int)0x004C0000u));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        // Only bit 0 counts: 3 becomes 1 and the call runs, 2 becomes 0 and it is skipped. When
        // sub_003C0480 runs, it sees register 5 as exactly 1.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool b_v1_eq_zero = ctx->GetU64(5) == ctx->GetU64(0);
        // The store comes before the optional call and happens in both cases, so sub_003C0480
        // already sees the new word at offset 24.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24u) + 0u, ctx->GetU32(2));
        if (!b_v1_eq_zero)
        {
            ctx->SetU64(31, 0x0026FBA4ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises an object: offset 40 gets 1, offset 8 gets 0x4BF020 (0x4C0000 - 4064), and
    /// offsets 48 and 36 get 0. It then loads registers 3 = 1, 5 = -1 and 6 = 0x510000, which
    /// sub_0026FBE4 consumes.
    /// </summary>
    public static unsafe void sub_0026FBC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FBC0u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)0x004C0000u));
        ctx->SetS32(3, 1);
        ctx->SetS32(2, ctx->GetS32(2) + -4064);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 40u) + 0u, ctx->GetU32(3));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8u) + 0u, ctx->GetU32(2));
        ctx->SetS32(6, unchecked((int)0x00510000u));
        // Offset 48 is the handle slot that sub_0026FC70 releases only when nonzero, so a fresh
        // object has nothing to release the first time.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 48u) + 0u, ctx->GetU32(0));
        ctx->SetS32(5, -1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 36u) + 0u, ctx->GetU32(0));
        // There is no OnReturn here: sub_0026FBE4 returns to this routine's caller through the
        // untouched register 31.
        sub_0026FBE4(ctx, ram);
    }

    /// <summary>
    /// Completes object setup from registers left by the caller. It clears offsets 12 and 16,
    /// stores register 3 at offset 0 and register 5 at offset 52, writes the object's address to
    /// register 6 + 19532, and returns the object in register 2. Reached from sub_0026FBC0, offset
    /// 0 gets 1, offset 52 gets 0xFFFFFFFF, and the global is 0x514C4C.
    /// </summary>
    public static unsafe void sub_0026FBE4(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FBE4u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12u) + 0u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u) + 0u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0u) + 0u, ctx->GetU32(3));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 19532u) + 0u, ctx->GetU32(4));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 52u) + 0u, ctx->GetU32(5));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u, ctx->GetU32(3));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Retargets an object. It sets its word at offset 8, clears the global 0x514C4C that
    /// sub_0026FBE4 fills, whichever object it held, and when bit 0 of register 5 is set, passes
    /// the result of sub_003BD250 together with the object to sub_003BFF60.
    /// </summary>
    public static unsafe void sub_0026FC10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FC10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, unchecked((int)0x004C0000u));
        // Register 16 is saved as a full 128-bit value because it holds the object across the
        // nested calls.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(3) + -4064);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u) + 0u, ctx->GetU32(3));
        ctx->SetS32(4, unchecked((int)0x00510000u));
        ctx->SetS32(2, unchecked((int)0x004C0000u));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 19532u) + 0u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -2496);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool b_v1_eq_zero = ctx->GetU64(5) == ctx->GetU64(0);
        // This replaces the 0x4BF020 stored at offset 8 a few lines above, so the word left there
        // is 0x4BF640 (0x4C0000 - 2496).
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u) + 0u, ctx->GetU32(2));
        if (!b_v1_eq_zero)
        {
            ctx->SetU64(31, 0x0026FC50ul);
            sub_003BD250(ctx, ram);
            // The result of sub_003BD250 becomes the first argument, and the object kept in
            // register 16 the second.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0026FC5Cul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets an object and replaces its handle at offset 48. It calls sub_00270278 with the
    /// object, calls sub_0021EC60 with the word at 0x50A69C, and clears offsets 20, 24 and 44. It
    /// releases any old handle through sub_004525B8, stores the result of sub_004127D8 as the new
    /// handle, and clears the globals 0x514C48, 0x514C50 and 0x514C54.
    /// </summary>
    public static unsafe void sub_0026FC70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FC70u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u) + 0u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x0026FC88ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00270278(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x00510000u));
        ctx->SetS32(3, unchecked((int)0x00510000u));
        // Register 17 = 0x514BB0 (0x510000 + 19376). The offsets 152, 160 and 164 used from it
        // reach 0x514C48, 0x514C50 and 0x514C54.
        ctx->SetS32(17, ctx->GetS32(2) + 19376);
        // The offset 4294944412 wraps in 32-bit arithmetic to -22884, so the address is 0x510000 -
        // 0x5964 = 0x50A69C.
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944412u) + 0u));
        ctx->SetU64(31, 0x0026FCA0ul);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 152u) + 0u, ctx->GetU32(0));
        sub_0021EC60(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44u) + 0u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u) + 0u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24u) + 0u, ctx->GetU32(0));
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 48u) + 0u));
        // A zero handle skips the release. After a release the field is zeroed, so no released
        // value stays in it while sub_004127D8 runs.
        bool b_v0_eq_zero = ctx->GetU64(4) == ctx->GetU64(0);
        if (!b_v0_eq_zero)
        {
            ctx->SetU64(31, 0x0026FCC0ul);
            sub_004525B8(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48u) + 0u, ctx->GetU32(0));
        }
        ctx->SetS32(4, unchecked((int)0x00590000u));
        // Arguments for sub_004127D8: register 4 = 0x58E710 (0x590000 - 6384), register 5 = a
        // fixed constant built from an upper half and an OR'd lower half, and registers 6 and 7 =
        // 0.
        ctx->SetS32(5, unchecked((int)0x9F930000u));
        ctx->SetS32(4, ctx->GetS32(4) + -6384);
        ctx->SetU64(5, ctx->GetU64(5) | 65396ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0026FCE0ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        // The value returned in register 2 becomes the new handle as is; a zero result leaves the
        // slot empty.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48u) + 0u, ctx->GetU32(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 164u) + 0u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 160u) + 0u, ctx->GetU32(0));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u) + 0u));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00270290 with registers 4 to 7 untouched. The frame exists only to keep register
    /// 31 across that call.
    /// </summary>
    public static unsafe void sub_0026FD00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FD00u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x0026FD10ul);
        sub_00270290(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4, kept in register 17. If the pointer at 0x5108F0 is nonzero,
    /// it calls sub_00246F48 and then sub_00246F58, each on that pointer + 36 with 32. It then
    /// calls sub_00249FB8 with the word at 0x50A694 and 3, and sub_00456498 with 0x5A8340. It sets
    /// offset 932 of the structure named at 0x514E9C to 1, clears object offsets 12 and 28, and
    /// finally calls sub_00328A40 with 0x514BB0, 0 and 33.
    /// </summary>
    public static unsafe void sub_0026FD20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FD20u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u) + 0u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u, ctx->GetVec(17));
        ctx->SetS32(16, unchecked((int)0x00510000u));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 2288u) + 0u));
        bool b_v0_eq_zero = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)0x00510000u));
        if (!b_v0_eq_zero)
        {
            ctx->SetS32(4, ctx->GetS32(4) + 36);
            ctx->SetU64(31, 0x0026FD50ul);
            ctx->SetS32(5, 32);
            sub_00246F48(ctx, ram);
            // The pointer is read again because register 4 is an argument register the first call
            // may change. Register 16 still holds the 0x510000 base.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 2288u) + 0u));
            ctx->SetS32(5, 32);
            ctx->SetU64(31, 0x0026FD60ul);
            ctx->SetS32(4, ctx->GetS32(4) + 36);
            sub_00246F58(ctx, ram);
            // Rebuilt after the calls, so both paths reach the load below with 0x510000 in
            // register 2.
            ctx->SetS32(2, unchecked((int)0x00510000u));
        }
        ctx->SetS32(5, 3);
        ctx->SetU64(31, 0x0026FD70ul);
        // 4294944404 wraps to -22892, so the word is read from 0x510000 - 0x596C = 0x50A694.
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944404u) + 0u));
        sub_00249FB8(ctx, ram);
        ctx->SetS32(4, unchecked((int)0x005B0000u));
        ctx->SetU64(31, 0x0026FD7Cul);
        ctx->SetS32(4, ctx->GetS32(4) + -31936);
        sub_00456498(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x00510000u));
        ctx->SetS32(6, 1);
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20124u) + 0u));
        ctx->SetS32(4, unchecked((int)0x00510000u));
        ctx->SetS32(4, ctx->GetS32(4) + 19376);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 932u) + 0u, ctx->GetU32(6));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12u) + 0u, ctx->GetU32(0));
        // Register 6 is reused: it held 1 for the store at offset 932 and now becomes 33, the
        // third argument.
        ctx->SetS32(6, 33);
        ctx->SetU64(31, 0x0026FDA8ul);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28u) + 0u, ctx->GetU32(0));
        sub_00328A40(ctx, ram);
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u) + 0u));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Only the entry check runs; no register or memory changes before returning.
    /// </summary>
    public static unsafe void sub_0026FDC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FDC0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds 32 to register 29 and falls into sub_0026FDD0, which subtracts 32 at once and later
    /// adds it back. Register 29 therefore ends 32 above its value on entry.
    /// </summary>
    public static unsafe void sub_0026FDC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FDC8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_0026FDD0(ctx, ram);
    }

    /// <summary>
    /// Passes the word at object offset 28 to sub_0040DE70, with register 4 = 0x588A40 (0x590000 -
    /// 30144) and register 6 = 1, then clears offset 28. sub_0026FD20 also zeroes that field.
    /// </summary>
    public static unsafe void sub_0026FDD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FDD0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 6 is set first and not touched again, so it reaches sub_0040DE70 as 1.
        ctx->SetS32(6, 1);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)0x00590000u));
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u) + 0u));
        ctx->SetU64(31, 0x0026FDF4ul);
        ctx->SetS32(4, ctx->GetS32(4) + -30144);
        sub_0040DE70(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28u) + 0u, ctx->GetU32(0));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u) + 0u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same body as sub_0026FB80: offset 24 gets 0x4BF728, and sub_003C0480 runs only when bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026FE08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FE08u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, unchecked((int)0x004C0000u));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool b_v1_eq_zero = ctx->GetU64(5) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24u) + 0u, ctx->GetU32(2));
        if (!b_v1_eq_zero)
        {
            ctx->SetU64(31, 0x0026FE2Cul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears offset 16 of the object, then falls into sub_0026FE40 with registers 4 and 5
    /// unchanged.
    /// </summary>
    public static unsafe void sub_0026FE38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FE38u, ctx, ram)) return;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u) + 0u, ctx->GetU32(0));
        sub_0026FE40(ctx, ram);
    }

    /// <summary>
    /// Same body as sub_0026FB80: stores 0x4BF728 at offset 24 and calls sub_003C0480 when bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026FE40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FE40u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, unchecked((int)0x004C0000u));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool b_v1_eq_zero = ctx->GetU64(5) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24u) + 0u, ctx->GetU32(2));
        if (!b_v1_eq_zero)
        {
            ctx->SetU64(31, 0x0026FE64ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears offset 16 of the object, then falls into sub_0026FE78 with registers 4 and 5
    /// unchanged.
    /// </summary>
    public static unsafe void sub_0026FE70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FE70u, ctx, ram)) return;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u) + 0u, ctx->GetU32(0));
        sub_0026FE78(ctx, ram);
    }

    /// <summary>
    /// Same body as sub_0026FB80: stores 0x4BF728 at offset 24 and calls sub_003C0480 when bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026FE78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FE78u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, unchecked((int)0x004C0000u));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool b_v1_eq_zero = ctx->GetU64(5) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24u) + 0u, ctx->GetU32(2));
        if (!b_v1_eq_zero)
        {
            ctx->SetU64(31, 0x0026FE9Cul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears offset 16 of the object, then falls into sub_0026FEB0 with registers 4 and 5
    /// unchanged.
    /// </summary>
    public static unsafe void sub_0026FEA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FEA8u, ctx, ram)) return;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u) + 0u, ctx->GetU32(0));
        sub_0026FEB0(ctx, ram);
    }

    /// <summary>
    /// Same body as sub_0026FB80: stores 0x4BF728 at offset 24 and calls sub_003C0480 when bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026FEB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FEB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, unchecked((int)0x004C0000u));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool b_v1_eq_zero = ctx->GetU64(5) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24u) + 0u, ctx->GetU32(2));
        if (!b_v1_eq_zero)
        {
            ctx->SetU64(31, 0x0026FED4ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets register 2 to 1 when it is nonzero and to 0 when it is zero (an unsigned compare
    /// against register 0), so 5 gives 1 and 0 gives 0. It then falls into sub_0026FEE8.
    /// </summary>
    public static unsafe void sub_0026FEE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FEE0u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        sub_0026FEE8(ctx, ram);
    }

    /// <summary>
    /// Clears the word at 0x514C48 (0x510000 + 19528), the same word sub_0026FC70 clears through
    /// 0x514BB0 + 152, then calls sub_002704A8 with 6 in register 4.
    /// </summary>
    public static unsafe void sub_0026FEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FEE8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, unchecked((int)0x00510000u));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetS32(4, 6);
        ctx->SetU64(31, 0x0026FF00ul);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 19528u) + 0u, ctx->GetU32(0));
        sub_002704A8(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
