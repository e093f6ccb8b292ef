/*
 * Each method stands for one guest routine at the address in its name: it takes arguments in
 * registers 4 to 7 of the shared CpuContext, reads and writes guest RAM through Ps2Memory, and
 * most end by passing the address in register 31 to RuntimeDispatcher.OnReturn. Direct calls first
 * load register 31 with the guest address after the call site, and table-based calls go through
 * RuntimeDispatcher.CallIndirect. sub_0034C620, sub_0034C698 and sub_0034C910 each store one
 * halfword into two outputs, then may replace the second with a value found by sub_001DFEA0, but
 * only when a global word is non-zero. sub_0034C7E0 clears or self-links a field at offset 1388,
 * which sub_0034C820 reads: zero or a self-link makes it do nothing, and any other pointer gets a
 * copy of 64 bytes from offset 272.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // func_0034C598 @ 0x0034C598
    public static unsafe void sub_0034C598(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method ends at once, before any register or memory is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x0034C598u, ctx, ram)) return;
        // Reserves a 64-byte frame, with registers 16, 17 and 18 saved whole at offsets 48, 32 and
        // 16 and the return address at 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 0 reads as zero, so adding it is a copy: the object moves to 16, register 6 to
        // 17 and register 5 to 18, so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero word at offset 380 skips all work and leaves offset 1340 untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 380u)));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Any earlier value at offset 1340 is passed to sub_004525B8, and the field is cleared
            // before any new value is stored.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1340u)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
            }
            else
            {
                // 3458516 is this routine's start, 3458456, plus 60, which is the guest address
                // after the call.
                ctx->SetU64(31, 3458516u);
                RecompiledFunctions.sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 1340u), ctx->GetU32(0));
            }
            // This is set before the test but used only on the non-zero path, where it becomes
            // 5832704 - 6384 = 5826320.
            ctx->SetS32(4, (int)(5832704));
            // When register 17 is zero, offset 1340 stays cleared and sub_001942D8 is not called.
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
            }
            else
            {
                // sub_004127D8 gets 5826320, the register-6 argument and two zeros, and its
                // register-2 result is kept at offset 1340.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3458548u);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                RecompiledFunctions.sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 1340u), ctx->GetU32(2));
                // sub_001942D8 is then called with the object, the register-5 argument and the
                // register-6 argument, in that order.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3458568u);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                RecompiledFunctions.sub_001942D8(ctx, ram);
            }
        }
        // Restores happen in the reverse of the saves, and the frame is freed just before
        // returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C620 @ 0x0034C620
    public static unsafe void sub_0034C620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C620u, ctx, ram)) return;
        // The frame is 48 bytes, with register 16 at 32, register 17 at 16 and the return address
        // at 0; registers 6 and 7 are halfword output pointers kept across the call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3458620u);
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        // Registers 4 and 5 pass through unchanged, so sub_0034C740 sees the same object and flag
        // this routine was given.
        RecompiledFunctions.sub_0034C740(ctx, ram);
        // The raw result goes into both outputs, and only the register-7 output may be replaced
        // below.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(2));
        ctx->SetS32(3, (int)(5308416));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(2));
        // The unchecked add wraps: 5308416 + 4294944408 is 5308416 - 22888 = 5285528, which is the
        // global word tested here.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294944408u)));
        // Only the low 16 bits of the result take part in the lookup.
        ctx->SetU64(5, ctx->GetU64(2) & 65535UL);
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // These three steps leave 1 in register 2 only when the key is at most 65530. For
            // example, a result of -1 gives key 65535, which is above 65530, so no lookup runs and
            // both outputs keep 0xFFFF.
            ctx->SetU64(2, ctx->GetU64(0) | 65530UL);
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!outOfRange)
            {
                ctx->SetU64(31, 3458672u);
                // sub_001DFEA0 receives the global word in register 4 and the key in register 5; a
                // zero result means nothing was found.
                RecompiledFunctions.sub_001DFEA0(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                if (!notFound)
                {
                    // The halfword at offset 10 of the found record replaces the register-7
                    // output, while the register-6 output keeps the raw key.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 10u)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(2));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                }
            }
        }
        else
        {
            // Every branch restores register 16 on its own, and the shared tail then restores
            // register 17 and the return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C698 @ 0x0034C698
    public static unsafe void sub_0034C698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C698u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // The halfword is located by passing the object plus 132 and the fixed value 29 to
        // sub_00215868, whose register-2 result is used as its address.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 132));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(5, (int)(29));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3458748u);
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        RecompiledFunctions.sub_00215868(ctx, ram);
        // The halfword is read zero-extended. From here the steps match sub_0034C620, except that
        // the key comes from this halfword instead of from sub_0034C740.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2))));
        ctx->SetS32(2, (int)(5308416));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(3));
        // This uses the same global word at 5285528 and the same 65530 limit as sub_0034C620.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944408u)));
        ctx->SetU64(5, ctx->GetU64(3) & 65535UL);
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) | 65530UL);
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!outOfRange)
            {
                ctx->SetU64(31, 3458804u);
                RecompiledFunctions.sub_001DFEA0(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                if (!notFound)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 10u)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(2));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                }
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C718 @ 0x0034C718
    public static unsafe void sub_0034C718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C718u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // This is the same lookup as in sub_0034C698 but with 34 as the second argument, so it
        // needs only a 16-byte frame for the return address.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 132));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3458860u);
        ctx->SetS32(5, (int)(34));
        RecompiledFunctions.sub_00215868(ctx, ram);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // This is an unsigned compare against zero, so the result is 1 for any non-zero halfword,
        // negatives included: -1 gives 1 and 0 gives 0.
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C740 @ 0x0034C740
    public static unsafe void sub_0034C740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C740u, ctx, ram)) return;
        // Register 17 holds the object for the whole routine, and registers 16, 17 and 18 are
        // saved at 48, 32 and 16.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A non-zero register 5 clears the entry at offset 1404 first, so if the check below
        // passes, the entry is refilled through sub_00332560.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 1404u), ctx->GetU32(0));
        }
        // The word at offset 912 is kept in register 16, and register 18 starts at 0, so the
        // result stays -1 unless the check succeeds.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 912u)));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3458928u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_00245708(ctx, ram);
        ctx->SetS32(3, (int)(8));
        // Only a result of exactly 8 from sub_00245708 leads to the indirect call; any other value
        // leaves register 18 at 0.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            // The pointer at offset 80 of that object leads to a table: its signed halfword at +8
            // is added to the object's address to form register 4, and its word at +12 is the
            // target address.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 80u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 8u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 12u)));
            uint funcPtr = ctx->GetU32(2);
            ctx->SetU64(31, 3458960u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(funcPtr, ctx, ram);
            // This is an unsigned compare with zero, so any non-zero return sets register 18 to 1.
            ctx->SetU64(18, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
        }
        // -1 is the default result, and in sub_0034C620 its low halfword 65535 is above the 65530
        // limit, so the lookup is skipped.
        ctx->SetS32(2, -1);
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            // A zero entry at offset 1404 is first filled by calling sub_00332560 with the object
            // and is then read again; if it is still zero, the result stays -1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1404u)));
            bool hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            if (!hasEntry)
            {
                ctx->SetU64(31, 3458992u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                RecompiledFunctions.sub_00332560(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1404u)));
                hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, -1);
            }
            if (hasEntry)
            {
                // The result is the signed halfword at offset 954 of the entry.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1404u)));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 954u)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C7E0 @ 0x0034C7E0
    public static unsafe void sub_0034C7E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C7E0u, ctx, ram)) return;
        // This routine uses no frame and never changes register 31, so it returns straight to the
        // caller.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 380u)));
        // Offset 1388 is cleared on every path and is set again only below.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 1388u), ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // The word at offset 380 and the word at offset 68 of what it points to must both be
            // non-zero for the rest to run.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 68u)));
            ctx->SetS32(3, (int)(131072));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            }
            else
            {
                // Links the object to itself at offset 1388, stores the object's address plus 924
                // at offset 128, and ORs 131072 into offset 116 while keeping the other bits.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 116u)));
                ctx->SetS32(4, (int)(ctx->GetS32(5) + 924));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 1388u), ctx->GetU32(5));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 128u), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 116u), ctx->GetU32(2));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C820 @ 0x0034C820
    public static unsafe void sub_0034C820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C820u, ctx, ram)) return;
        // The 112-byte frame holds a 64-byte copy at 0, three words at 64 to 75, the return
        // address at 80 and register 16 at 96.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero at offset 1388 means there is nothing to do, and a value equal to the object
        // itself, as sub_0034C7E0 stores, is also skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1388u)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        else
        {
            // Register 6 points at the 64 bytes at offset 272, which are copied to the frame in
            // four 128-bit pieces.
            ctx->SetS32(6, (int)(ctx->GetS32(16) + 272));
            if (ctx->GetU64(2) == ctx->GetU64(16))
            {
            }
            else
            {
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(16) + 272u)));
                // The two halves build one 32-bit pattern, which goes into floating register 0 and
                // is stored at frame offset 72 after zero words at 64 and 68.
                ctx->SetS32(1, (int)(1036779520));
                ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(7, (int)(ctx->GetS32(29) + 64));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
                // sub_003DBDE0 gets the copy in register 4 and the three words in register 5.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(6) + 16u)));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(2));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(6) + 32u)));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(6) + 48u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetU32(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(2));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 68u), ctx->GetU32(0));
                ctx->SetU64(31, 3459212u);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 8u), ctx->GetFpuBits(0));
                RecompiledFunctions.sub_003DBDE0(ctx, ram);
                // The object at offset 1388 is read again after that call. Its first word points
                // to a table whose signed halfword at +128 adjusts the object pointer and whose
                // word at +132 is the target, which receives the copy in register 5.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1388u)));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 128u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 132u)));
                uint funcPtr = ctx->GetU32(3);
                ctx->SetU64(31, 3459240u);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(funcPtr, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C8B8 @ 0x0034C8B8
    public static unsafe void sub_0034C8B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C8B8u, ctx, ram)) return;
        // Only the entry check and a return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C8C0 @ 0x0034C8C0
    public static unsafe void sub_0034C8C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C8C0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C8C8 @ 0x0034C8C8
    public static unsafe void sub_0034C8C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C8C8u, ctx, ram)) return;
        // The pattern 1065353216 goes through register 1 into floating register 0 and is written
        // to all three words at frame offsets 0, 4 and 8.
        ctx->SetS32(1, (int)(1065353216));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // sub_003EDC78 gets the object plus 924, two zeros and a pointer to those three words; the
        // return address sits at frame offset 16.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 924));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetFpuBits(0));
        ctx->SetU64(31, 3459320u);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
        RecompiledFunctions.sub_003EDC78(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0034C908 @ 0x0034C908
    public static unsafe void sub_0034C908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C908u, ctx, ram)) return;
        // Releases 64 bytes of stack and goes straight into sub_0034C910 with no OnReturn of its
        // own, so that routine's return ends this one as well.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RecompiledFunctions.sub_0034C910(ctx, ram);
    }

    // func_0034C910 @ 0x0034C910
    public static unsafe void sub_0034C910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034C910u, ctx, ram)) return;
        // The 32-byte frame holds register 16 at 16 and the return address at 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, (int)(5308416));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        // Register 4 already holds the value, which is stored as a halfword to the register-7 and
        // register-6 outputs before the global check.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(4));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(4));
        // This is the same wrapped address, 5285528, as in sub_0034C620, and register 2 is
        // preloaded with the 65530 limit.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944408u)));
        ctx->SetU64(2, ctx->GetU64(0) | 65530UL);
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // The key is reread zero-extended from the register-6 output, so it equals the low 16
            // bits of register 4; for example, 0x12345 gives 0x2345.
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6))));
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 3459412u);
                // As in the other two lookups, register 4 holds the global word and register 5 the
                // key, and a found record's halfword at offset 10 replaces only the register-7
                // output.
                RecompiledFunctions.sub_001DFEA0(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 10u)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(2));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
