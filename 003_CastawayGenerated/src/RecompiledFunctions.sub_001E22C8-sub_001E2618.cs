/*
 * Routines that run against an emulated register file in ctx and a flat memory image in ram.
 * Arguments arrive in registers 4 to 8, results leave in register 2, and each routine ends by
 * passing register 31 to RuntimeDispatcher.OnReturn. Register 29 is the stack pointer: the larger
 * routines lower it, save the registers they reuse and register 31 into that frame, and restore
 * them before returning. Several routines call sub_0021D8E8 with a word read from one fixed global
 * address, and several call through a per-object table whose entries pair a signed 16-bit
 * adjustment to the object address with a function address. They share fields of the object in
 * register 4, such as a count at offset 100 and members at offsets 4, 76, 80 and 84.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4, a key in register 5 and a value in register 6. It finds an
    /// entry through sub_0021D8E8, makes three table calls on that entry, updates the member at
    /// object+76, and then calls sub_001E60E0 on object+84. It returns 1 if that last call gives 0,
    /// and 0 otherwise, including when the first table call gives 0.
    /// </summary>
    public static void sub_001E22C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x001E22C8, ctx, ram)) return;
        // The frame is 112 bytes. Offset 0 is a scratch buffer, offset 16 holds register 31, and
        // offsets 32 to 96 hold registers 20 down to 16.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // Adding register 0 is a plain copy, because register 0 always reads as zero. The
        // arguments are moved into saved registers here so they outlive the calls below.
        ctx->SetU64(19, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        // The global word is built from an upper-half constant plus a negative offset in the
        // unsigned add. It becomes the first argument to sub_0021D8E8, and register 5 still holds
        // the caller's key.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 31 is loaded with the address of the point after the call, so the callee's
        // OnReturn resumes inside this routine.
        ctx->SetU64(31, 1975036ul);
        ctx->SetU64(16, ctx->GetU64(6) + (ulong)ctx->GetU64(0));
        sub_0021D8E8(ctx, ram);
        // Keeps the entry returned by sub_0021D8E8. Every table call below is made on it.
        ctx->SetU64(18, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
        // Together with the arithmetic shift two lines down, this sign-extends the low 16 bits of
        // the value argument. For example, 0x0001FFFF becomes -1.
        ctx->SetS32(16, (int)(ctx->GetU32(16) << 16));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u)));
        // This two-step constant (upper half here, low bits OR-ed in two lines later) is passed as
        // the second argument of the first table call.
        ctx->SetS32(5, 1397489664);
        ctx->SetS32(6, (ctx->GetS32(16) >> 16));
        ctx->SetU64(5, ctx->GetU64(5) | 20308ul);
        // A table call reads the table pointer from word 0 of the entry, then takes a signed
        // halfword adjustment from offset N and a function address from N+4. The adjustment is
        // added to the entry address to form register 4.
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u)));
        ctx->SetU64(7, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u)));
        uint t0 = ctx->GetU32(2);
        ctx->SetU64(31, 1975080ul);
        ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
        // A zero result from the table call ends the work early and makes the routine return 0.
        bool t1 = ctx->GetU64(17) == (ulong)ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
        if (!t1)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u)));
            ctx->SetS32(6, (ctx->GetS32(19) + 4));
            // Register 16 no longer needs the shifted value, so it now holds object+76, the member
            // used by sub_0025C630 and sub_0025C638.
            ctx->SetS32(16, (ctx->GetS32(19) + 76));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u)));
            uint t2 = ctx->GetU32(2);
            ctx->SetU64(31, 1975120ul);
            ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u)));
            // The stack pointer is passed as the output buffer. The halfword left at offset 0 of
            // the frame is read back after the call.
            ctx->SetU64(6, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u)));
            uint t3 = ctx->GetU32(2);
            ctx->SetU64(31, 1975148ul);
            ctx->SetS32(4, ctx->GetS32(18) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            // The caller's original key, saved in register 20, is stored into the member at
            // object+76.
            ctx->SetU64(5, ctx->GetU64(20) + (ulong)ctx->GetU64(0));
            ctx->SetU64(31, 1975160ul);
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
            sub_0025C630(ctx, ram);
            // The halfword in the scratch buffer goes zero-extended to sub_0025C638 and
            // sign-extended to sub_001E60E0.
            ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetU64(31, 1975172ul);
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
            sub_0025C638(ctx, ram);
            ctx->SetS32(6, 1397489664);
            ctx->SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(4, (ctx->GetS32(19) + 84));
            ctx->SetU64(5, ctx->GetU64(18) + (ulong)ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 20308ul);
            ctx->SetU64(31, 1975200ul);
            ctx->SetU64(8, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            sub_001E60E0(ctx, ram);
            // An unsigned compare with 1 is true only for 0. This turns the callee's result into 1
            // when it was zero and into 0 otherwise.
            bool t4 = ctx->GetU64(2) < 1ul;
            ctx->SetU64(2, (ulong)(t4 ? 1 : 0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        }
        // Register 2 is not among the restored registers, so the result computed above survives
        // the epilogue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes one table call on the object in register 4, using the entry at offsets 48 and 52.
    /// Registers 5 and 6 pass through unchanged, and the callee's register 2 becomes this routine's
    /// result.
    /// </summary>
    public static void sub_001E23D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E23D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
        uint t0 = ctx->GetU32(2);
        ctx->SetU64(31, 1975276ul);
        ctx->SetS32(4, ctx->GetS32(4) + (ctx->GetS32(7)));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up an entry with sub_0021D8E8, keyed by the word at the record in register 5. It then
    /// calls sub_001E61D8 on object+84, passing the lookup result, a fixed constant, the signed
    /// halfword at record+4, and 0.
    /// </summary>
    public static void sub_001E23F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E23F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)));
        ctx->SetU64(31, 1975328ul);
        // The key is the first word of the record, not the record address itself as in
        // sub_001E22C8.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        sub_0021D8E8(ctx, ram);
        ctx->SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetS32(6, 1397489664);
        ctx->SetS32(4, (ctx->GetS32(17) + 84));
        ctx->SetU64(5, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 20308ul);
        ctx->SetU64(31, 1975356ul);
        ctx->SetU64(8, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        sub_001E61D8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // Same inversion as sub_001E22C8: it returns 1 when sub_001E61D8 gives 0, and 0 for any
        // other value. Restoring register 16 just before does not affect register 2.
        bool t0 = ctx->GetU64(2) < 1ul;
        ctx->SetU64(2, (ulong)(t0 ? 1 : 0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object, an identifier and an output pointer. If the output pointer is zero it
    /// returns 0 without touching anything. If the identifier equals 1 or a second built constant,
    /// it makes a table call at offsets 16 and 20, stores the object address through the output
    /// pointer, and returns 1. Any other identifier returns 0.
    /// </summary>
    public static void sub_001E2458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E2458, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + (ulong)ctx->GetU64(0));
        bool t0 = ctx->GetU64(17) == (ulong)ctx->GetU64(0);
        // The default result is 0, which is kept when the output pointer is zero.
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        if (!t0)
        {
            ctx->SetS32(2, 1);
            bool matched = ctx->GetU64(5) == (ulong)ctx->GetU64(2);
            if (!matched)
            {
                // The second accepted identifier is assembled from an upper half and OR-ed low
                // bits. It is compared only when the identifier is not 1.
                ctx->SetS32(2, 738394112);
                ctx->SetU64(2, ctx->GetU64(2) | 1875ul);
                matched = ctx->GetU64(5) == (ulong)ctx->GetU64(2);
            }
            if (matched)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                uint t1 = ctx->GetU32(2);
                ctx->SetU64(31, 1975464ul);
                ctx->SetS32(4, ctx->GetS32(16) + (ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                // The unadjusted object address is written out, not the adjusted address used for
                // the table call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Increments the 32-bit count at object+100 and returns the new value in register 2. For
    /// example, 2 becomes 3.
    /// </summary>
    public static void sub_001E24C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E24C8, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u)));
        ctx->SetS32(2, (ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 100u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decrements the count at object+100 and stores it back. A nonzero result, including -1 when
    /// the count was 0, is returned as is. When the count reaches 0, it makes a table call at
    /// offsets 96 and 100 with register 5 set to 3 and returns 0. For example, a count of 3 returns
    /// 2, while a count of 1 triggers the call and returns 0.
    /// </summary>
    public static void sub_001E24D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E24D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 100u)));
        ctx->SetS32(2, (ctx->GetS32(2) + -1));
        bool t0 = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 100u, ctx->GetU32(2));
        if (!t0)
        {
            // The table call is skipped when the object address itself is zero. The routine still
            // returns 0 in that case.
            bool t1 = ctx->GetU64(6) == (ulong)ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!t1)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u)));
                uint t2 = ctx->GetU32(3);
                ctx->SetU64(31, 1975568ul);
                ctx->SetS32(4, (ctx->GetS32(6) + (ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0025C5C8 with the first argument and the second argument plus 80. It returns the
    /// first argument, which is kept in register 16 across the call.
    /// </summary>
    public static void sub_001E2520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E2520, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, (ctx->GetS32(5) + 80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1975608ul);
        ctx->SetU64(16, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        sub_0025C5C8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00262CD8 with the first argument plus 4 and the unchanged second argument. It then
    /// calls sub_00262CE8 with the second argument and that result, and always returns 1.
    /// </summary>
    public static void sub_001E2550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E2550, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(4, (ctx->GetS32(4) + 4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1975656ul);
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        sub_00262CD8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
        ctx->SetU64(31, 1975668ul);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
        sub_00262CE8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The counterpart of sub_001E2550 with the roles swapped. sub_00262CD8 gets the second
    /// argument in both registers 4 and 5, and its result goes to sub_00262CE8 together with the
    /// first argument plus 4. It always returns 1.
    /// </summary>
    public static void sub_001E2588(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E2588, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(16, (ctx->GetS32(4) + 4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1975712ul);
        ctx->SetU64(4, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        sub_00262CD8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
        ctx->SetU64(31, 1975724ul);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
        sub_00262CE8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed address, built from an upper half plus an offset, into word 0 of the object.
    /// When bit 0 of register 5 is set, it then calls sub_003C0480 with the same object still in
    /// register 4.
    /// </summary>
    public static void sub_001E25C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E25C8, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, (ctx->GetS32(2) + 28248));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool t0 = ctx->GetU64(5) == (ulong)ctx->GetU64(0);
        // The store happens before the bit test, so the word is written whether or not
        // sub_003C0480 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!t0)
        {
            ctx->SetU64(31, 1975788ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 and does nothing else.
    /// </summary>
    public static void sub_001E25F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E25F8, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001E2600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E2600, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 and does nothing else.
    /// </summary>
    public static void sub_001E2608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E2608, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001E2610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E2610, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Prepares members at object+80 and object+4 from the record in register 5, then looks up an
    /// entry keyed by the record's first word. It searches that entry's array with the halfword at
    /// record+4. On a hit it copies the found element's second word into object+76 and returns 1. A
    /// zero entry field returns 0, and a miss stores 0 into object+76 and returns 0.
    /// </summary>
    public static void sub_001E2618(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E2618, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1975864ul);
        ctx->SetS32(4, (ctx->GetS32(17) + 80));
        sub_0025C5E0(ctx, ram);
        ctx->SetU64(31, 1975872ul);
        ctx->SetS32(4, (ctx->GetS32(17) + 4));
        sub_00262BD0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetU64(31, 1975888ul);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)));
        sub_0021D8E8(ctx, ram);
        // The word at offset 8 of the lookup result points to a block whose word at offset 24 is
        // the array base. A zero pointer here returns 0 without touching object+76.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
        if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u)));
            ctx->SetS32(2, ctx->GetS32(2) + 24);
            bool t1 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            if (!t1)
            {
                // The element count is the word just before the array base. The offset 4294967292u
                // wraps to -4. A zero base gives a count of 0.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u)));
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            // Elements are 8 bytes, so the count is shifted by 3 to get the end pointer. For
            // example, a count of 3 with base B gives B+24. sub_001E6208 then receives base, end
            // and the zero-extended key.
            ctx->SetS32(5, (ctx->GetS32(5) << 3));
            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u)));
            ctx->SetU64(31, 1975944ul);
            ctx->SetS32(5, ctx->GetS32(2) + (ctx->GetS32(5)));
            sub_001E6208(ctx, ram);
            if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
            {
                // A nonzero result is taken as the matching element, and its word at offset 4
                // becomes the new value of object+76.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76u, ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76u, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
