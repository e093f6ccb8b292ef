using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0017C000(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped; nothing has been pushed yet, so the
        // stack stays as the caller left it.
        if (RuntimeDispatcher.CheckEntry(0x17C000, ctx, ram)) return;
        // Reserves 112 bytes: the 16-byte slots at +16..+96 hold registers 16–21 and the 8-byte
        // slot at +0 holds register 31, and the epilogue reads them back from the same offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)-112)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        // Register 18 keeps the structure pointer from argument register 4 for the whole routine;
        // adding register 0, which is zero, is just a copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(21));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        // First list: word +4 of the header at +0 is the head node, and a zero head skips the walk
        // entirely.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
        bool flag = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // Register 4 is set to the header before the branch so that the empty-list path still
        // reaches sub_003DD0C0 with the right argument.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

        if (!flag)
        {
            // Word +8 of the header is tested before each item and reloaded after each one,
            // because the called code may change it; while it is zero, items are passed over but
            // the walk still advances.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
            do
            {
                // Each node holds the item pointer at +0 and the next node at +4; the next pointer
                // is captured in callee-saved register 16 before any call, so the walk continues
                // from the value read here.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                bool flag2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                if (!flag2)
                {
                    bool flag3 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                    // Argument register 5 carries the constant 3 into the indirect call.
                    ctx->SetS32(5, 3);
                    if (!flag3)
                    {
                        // For this list the item's table pointer sits at item+8; the table entry
                        // gives a signed 16-bit adjustment at +8 and a call target at +12, and
                        // item plus that halfword becomes argument register 4.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                        var target = (*ctx).GetU32(3);
                        // Register 31 gets the address after this call site so the callee returns
                        // here.
                        ctx->SetU64(31, 0x17C060);
                        ctx->SetS32(4, (int)((*ctx).GetS32(6) + (*ctx).GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                }

                // Advance to the saved next node; a zero next pointer ends the list.
                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
            }
            while (true);
            // The calls overwrote register 4, so the header pointer is loaded again for
            // sub_003DD0C0.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }

        ctx->SetU64(31, 0x17C078);
        // Register 17 points at the second 12-byte header at +12; registers 19, 20 and 21 take
        // +24, +36 and +48 below, and being callee-saved they survive the calls.
        ctx->SetS32(17, (int)(ctx->GetS32(18) + 12));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(19, (int)(ctx->GetS32(18) + 24));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        ctx->SetS32(20, (int)(ctx->GetS32(18) + 36));
        bool flag4 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        ctx->SetS32(21, (int)(ctx->GetS32(18) + 48));
        if (!flag4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            do
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                bool flag5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                if (!flag5)
                {
                    bool flag6 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!flag6)
                    {
                        // Same walk over the second list, except the table pointer is read at
                        // item+24.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 24u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                        var target = (*ctx).GetU32(3);
                        ctx->SetU64(31, 0x17C0B8);
                        ctx->SetS32(4, (int)((*ctx).GetS32(6) + (*ctx).GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                }

                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            }
            while (true);
        }

        ctx->SetU64(31, 0x17C0CC);
        // sub_003DD0C0 receives the second header.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // Third list, header at +24; the item's table pointer is read at item+12.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
        if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
            do
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                bool flag7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                if (!flag7)
                {
                    bool flag8 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!flag8)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 12u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                        var target = (*ctx).GetU32(3);
                        ctx->SetU64(31, 0x17C108);
                        ctx->SetS32(4, (int)((*ctx).GetS32(6) + (*ctx).GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                }

                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
            }
            while (true);
        }

        ctx->SetU64(31, 0x17C11C);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // Fourth list, header at +36; the item's table pointer is read at item+4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
        if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 8u));
            do
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                bool flag9 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                if (!flag9)
                {
                    bool flag10 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!flag10)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                        var target = (*ctx).GetU32(3);
                        ctx->SetU64(31, 0x17C158);
                        ctx->SetS32(4, (int)((*ctx).GetS32(6) + (*ctx).GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                }

                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 8u));
            }
            while (true);
        }

        ctx->SetU64(31, 0x17C16C);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // Words +48 and +52 of the structure bound a range [start, end); register 19 keeps end
        // minus start as read here, before any call.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 48u));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
        // Unsigned comparison: when start is not below end no call is made, but the end word is
        // still rewritten below.
        ctx->SetU64(2, (ulong)((*ctx).GetU64(16) < (*ctx).GetU64(17) ? 1 : 0));
        bool flag11 = (*ctx).GetU64(2) == (*ctx).GetU64(0);

        ctx->SetS32(19, (int)((*ctx).GetS32(17) - (*ctx).GetS32(16)));
        if (!flag11)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool flag12;
            do
            {
                ctx->SetU64(31, 0x17C190);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                // Steps 3 bytes and stops at the first address not below end; with start 0x1000
                // and end 0x1008 the calls get 0x1000, 0x1003 and 0x1006, each with 2 as the
                // second argument.
                ctx->SetS32(16, (int)((*ctx).GetS32(16) + 3));
                ctx->SetU64(2, (ulong)((*ctx).GetU64(16) < (*ctx).GetU64(17) ? 1 : 0));
                flag12 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            while (flag12);
        }

        // End is re-read after the calls and lowered by the span measured before them; if the
        // calls left it alone, 0x1008 minus 8 gives 0x1000 and the range is empty, while any
        // amount the calls added to end is kept.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        ctx->SetS32(2, (int)((*ctx).GetS32(2) - (*ctx).GetS32(19)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(21) + 4u, (*ctx).GetU32(2));
        // Word +64 of the structure is cleared with register 0.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 64u, (*ctx).GetU32(0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // Registers 16–21 and 31 come back from the prologue slots before the frame is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        ctx->SetS32(29, (int)((*ctx).GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_001756A0 with arguments 1 and 0xFFFF, keeping only the return address in a 16-byte
    /// frame; register 2 is not touched afterwards, so the callee's result passes through.
    /// </summary>
    public static unsafe void sub_0017C1D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17C1D8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)-16)));
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        ctx->SetU64(31, 0x17C1EC);
        // OR with the zero register loads 0xFFFF zero-extended, not as -1.
        ctx->SetU64(5, (ctx->GetU64(0) | (ulong)65535));
        sub_001756A0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        ctx->SetS32(29, (int)((*ctx).GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Takes an object in argument register 4, kept in register 19, and a descriptor in register 5
    /// whose words +32, +44, +48 and +52 are kept in registers 18, 16, 21 and 23.
    /// </summary>
    public static unsafe void sub_0017C1F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17C1F8, ctx, ram)) return;
        // 176-byte frame: +0..+11 and +16..+27 are local float triples, +32 holds register 31 and
        // +48..+160 hold registers 16–23.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)-176)));
        // Register 0 is zero, so F1 starts as the bit pattern of 0.0f, the lower clamp bound.
        ctx->SetFpuBits(1, (*ctx).GetU32(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(23));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 44u));
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 48u));
        // The float at the address held in descriptor word +44 is the value to clamp.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 32u));
        // Clamps to [0, 1]: a value below 0 becomes 0; otherwise the bound is replaced by 1.0f
        // (bits 0x3F800000) and a value above it becomes 1. So -0.2 gives 0, 1.7 gives 1, and 0.4
        // is kept.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool flag = (*ctx).Cop1Condition;
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 52u));
        if (!flag)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, (*ctx).GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        }

        if ((*ctx).Cop1Condition)
        {
            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(1));
        }

        // The clamped value is stored at the address in descriptor word +32, the same object whose
        // fields +964, +748, +704 and +20 are used later.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetFpuBits(0));

        // sub_0018CD60 gets the stack area at +0 and the pointer from descriptor word +44; the
        // three floats read back from +0, +4 and +8 afterwards come from that area.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x17C278);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0018CD60(ctx, ram);
        // Register 22 is read at +960 of the pointer from descriptor word +44, but register 20 is
        // read at +964 of the object from descriptor word +32.
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 960u));
        ctx->SetU64(31, 0x17C284);
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 964u));
        sub_001241A8(ctx, ram);
        // The pointer returned by sub_001241A8 becomes the first argument of sub_00124440, with
        // the two words just read as the next two.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x17C294);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00124440(ctx, ram);
        // Register 2 now holds sub_00124440's result. Its three floats are subtracted from the
        // local triple and the differences go to the stack at +16, +20 and +24; for example (5, 2,
        // 1) minus (3, 2, 4) stores (2, 0, -3).
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24u, (*ctx).GetFpuBits(0));
        // The entry count comes from word +24 of the structure at +748; a zero pointer there is
        // treated as a count of zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 748u));
        bool flag2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!flag2)
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24u));
        }

        // Descriptor word +48 times 16 becomes a byte offset added to a table base further down; 5
        // becomes 80.
        ctx->SetS32(21, (int)((*ctx).GetU32(21) << 4));
        bool flag3 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!flag3)
        {
            // Runs for indices 0 up to count−1, so a count of 3 gives 0, 1 and 2, and fetches each
            // entry through sub_00404108 with the object at +704 and the index.
            do
            {
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x17C2EC);
                ctx->SetS32(4, (int)((*ctx).GetS32(18) + 704));
                sub_00404108(ctx, ram);
                ctx->SetS32(16, (int)((*ctx).GetS32(16) + 1));
                // The deltas are re-read from the stack on each pass because the call may change
                // the FPU registers; each one is added to the float at +48, +52 or +56 of the
                // returned entry.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                ctx->SetS32(3, (int)((*ctx).GetS32(2) + 48));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 48u));
                // The loop test is computed before the stores but depends only on registers 16 and
                // 17, so the stores cannot affect it.
                ctx->SetU64(4, (ulong)((*ctx).GetU64(16) < (*ctx).GetU64(17) ? 1 : 0));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 48u, (*ctx).GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 24u));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                flag3 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8u, (*ctx).GetFpuBits(2));
            }
            while (flag3);
        }

        ctx->SetU64(31, 0x17C334);
        // A second sub_001241A8 result is passed to sub_00124488 with the local triple at +0 and
        // the values read from +960 and +964.
        sub_001241A8(ctx, ram);
        ctx->SetU64(7, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x17C348);
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
        sub_00124488(ctx, ram);
        // Register 16 becomes word +36 of the object from descriptor word +52 plus the scaled
        // index.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 36u));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 152u));
        ctx->SetU64(6, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x17C360);
        ctx->SetS32(16, (int)((*ctx).GetS32(16) + (*ctx).GetS32(21)));
        // sub_00195988 gets the object from descriptor word +32, word +152 of the first argument
        // object, and the object from descriptor word +52.
        sub_00195988(ctx, ram);
        // Indirect call through the table at word +20 of the object from descriptor word +32:
        // entry +136 is a signed halfword added to that object for argument 4, and entry +140 is
        // the call target. Arguments 5 and 6 are word +152 and the computed register 16.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20u));
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 152u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 136u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 140u));
        var target = (*ctx).GetU32(2);
        ctx->SetU64(31, 0x17C37C);
        ctx->SetS32(4, (int)((*ctx).GetS32(18) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 152u));
        ctx->SetU64(31, 0x17C388);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        // sub_00195AE8 finishes with the same object and word +152, which is re-read after the
        // indirect call.
        sub_00195AE8(ctx, ram);
        // Restores registers 16–23 and 31 from the slots written in the prologue, then frees the
        // 176 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        ctx->SetS32(29, (int)((*ctx).GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
