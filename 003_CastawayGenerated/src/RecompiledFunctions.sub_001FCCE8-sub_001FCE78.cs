/*
 * Two routines run on an emulated register file (ctx) and a flat memory image (ram). They take
 * arguments in r4 and r5, keep saved registers and the return address in a stack frame at r29, and
 * hand control back through RuntimeDispatcher.OnReturn. Both treat r4 as the base of a table of
 * 8-byte records, chosen by a 1-based index from 1 to 27. The low bit of a record's first halfword
 * is a flag, and its second word holds a value captured by calling sub_001E3128 then sub_001C20D8
 * on the frame and reading the frame's first word. sub_001FCCE8 sets the flag and captures the
 * value, then makes a run of indirect calls whose count depends on the index. sub_001FCE78 takes
 * its index from a global structure, captures a fresh value, divides its difference from the
 * stored one by 60 twice, and writes both quotients as halfwords into another global structure.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects r4 to be the record table base and r5 the index. Only the low 16 bits of r5 count,
    /// and they are sign-extended, so 0x10003 acts as 3; indexes outside 1..27 go straight to the
    /// epilogue.
    /// </summary>
    public static unsafe void sub_001FCCE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns without touching registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x1FCCE8, ctx, ram)) return;
        // Reserves an 80-byte frame (0xFFFFFFB0 is -80), which the epilogue gives back. The saves
        // below use offsets 16, 32, 48 and 64, and the frame start is the buffer passed to the
        // capture calls.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFB0)));
        // A left shift here and an arithmetic right shift by 16 sign-extend the low halfword, so
        // r5 = 0xFFFF gives r18 = -1.
        ctx->SetS32(5, unchecked((int)(((uint)ctx->GetS32(5)) << 16)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetS32(18, (ctx->GetS32(5) >> 16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        // Range test: (index - 1) masked to 16 bits must be below 27, which accepts 1..27. Index 0
        // gives 0xFFFF and fails, 27 gives 26 and passes, and 28 gives 27 and fails.
        ctx->SetS32(3, (int)((ctx->GetS32(18) + unchecked((int)0xFFFFFFFF))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        ctx->SetU64(2, (ctx->GetU64(3) & 0xFFFFUL));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(2, (unchecked((ulong)(long)((ctx->GetU64(2) < 27UL) ? 1 : 0))));
        bool _nullified_80 = ctx->GetU64(2) == ctx->GetU64(0);
        // r17 keeps the table base for the rest of the routine, which is why r17 and r18 were
        // saved in the frame.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (!_nullified_80)
        {
            // Records are 8 bytes, so index 3 gives r16 = 16 and a record address of base + 16.
            ctx->SetS32(16, (int)(((uint)ctx->GetS32(3)) << 3));
            ctx->SetS32(5, (int)(ctx->GetS32(17) + ctx->GetS32(16)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
            ctx->SetU64(2, (ctx->GetU64(3) & 1UL));
            // A set low bit ends the routine early. r16 is restored here because the jump to L0
            // skips the shared restore of r16.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
                goto L0;
            }
            // The flag is set and written back before the calls, so a later call with the same
            // index takes the early exit.
            ctx->SetU64(2, (ctx->GetU64(3) | 1UL));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x1FCD40UL);
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)(ctx->GetU32(2)));
            // Both capture calls get r4 = r29, the frame start, as their buffer. r31 is loaded
            // with the resume address before each call, as a jump-and-link would.
            sub_001E3128(ctx, ram);
            ctx->SetU64(31, 0x1FCD48UL);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001C20D8(ctx, ram);
            // The first word the calls left at the frame start is saved in the record's second
            // word, at record + 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(16)));
            // Indexes of 2 or more make the two calls below, and index 1 skips them.
            ctx->SetU64(3, (unchecked((ulong)(long)((ctx->GetS64(18) < 2L) ? 1 : 0))));
            bool _nullified_136 = ctx->GetU64(3) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), (ctx->GetU32(4)));
            if (!_nullified_136)
            {
                // r16 gets the pointer stored at 0x510000 - 22868 and keeps it across the calls.
                // Each call reads the word at r16+196 as a table pointer and adds the signed
                // halfword at table+80 to r16+196 to form r4. It then jumps to the word at
                // table+84, with r5 and r6 as further arguments.
                ctx->SetS32(2, unchecked((int)0x510000));
                ctx->SetS32(5, 4);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(-22868)))));
                ctx->SetS32(6, 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
                ctx->SetS32(17, (ctx->GetS32(16) + 196));
                ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 80))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                uint __branch_target_3 = ctx->GetU32(3);
                ctx->SetU64(31, 0x1FCD84UL);
                ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__branch_target_3, ctx, ram);
                // The table pointer is read again into a fresh temporary, since the call may have
                // changed the earlier ones. This call passes r5 = 4, r6 = 10 after the first
                // call's 4, 8.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
                ctx->SetS32(5, 4);
                ctx->SetS32(6, 10);
                ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 80))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 84)));
                uint __branch_target_4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1FCDA0UL);
                ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__branch_target_4, ctx, ram);
            }
            // Indexes below 8 end here, while 8 through 27 go on to six more calls with r5 = 2 and
            // r6 running from 1009 to 1014.
            ctx->SetU64(2, (unchecked((ulong)(long)((ctx->GetS64(18) < 8L) ? 1 : 0))));
            bool _nullified_211 = ctx->GetU64(2) == ctx->GetU64(0);
            // r16 is restored on both paths. The long path loads the global pointer into it again,
            // and the restore before L0 puts the saved value back afterwards.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            if (!_nullified_211)
            {
                goto L0;
            }
            ctx->SetS32(2, unchecked((int)0x510000));
            ctx->SetS32(5, 2);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(-22868)))));
            ctx->SetS32(6, 1009);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
            ctx->SetS32(17, (ctx->GetS32(16) + 196));
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 80))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
            uint __branch_target_5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x1FCDD4UL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__branch_target_5, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 1010);
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 80))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 84)));
            uint __branch_target_6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x1FCDF0UL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__branch_target_6, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 1011);
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84)));
            uint __branch_target_7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x1FCE0CUL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__branch_target_7, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 1012);
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84)));
            uint __branch_target_8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x1FCE28UL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__branch_target_8, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 1013);
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84)));
            uint __branch_target_9 = ctx->GetU32(2);
            ctx->SetU64(31, 0x1FCE44UL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__branch_target_9, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, 1014);
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84)));
            uint __branch_target_10 = ctx->GetU32(2);
            ctx->SetU64(31, 0x1FCE60UL);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__branch_target_10, ctx, ram);
        }
        // This point is reached after the six calls or when the index is out of range; the early
        // exits restore r16 themselves and jump past it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        L0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes r4 as the record table base. The index is the word at offset 60 of the structure whose
    /// pointer sits at 0x510000 + 20136. The 1..27 range applies without a 16-bit mask: index 0
    /// minus 1 sign-extends to a huge unsigned value and fails.
    /// </summary>
    public static unsafe void sub_001FCE78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1FCE78, ctx, ram)) return;
        // Uses a 64-byte frame (0xFFFFFFC0 is -64) holding r16, r17 and r31, with its start used
        // as the capture buffer.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)));
        ctx->SetS32(5, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20136)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 60)));
        ctx->SetS32(3, (ctx->GetS32(3) + unchecked((int)0xFFFFFFFF)));
        ctx->SetU64(2, (unchecked((ulong)(long)((ctx->GetU64(3) < 27UL) ? 1 : 0))));
        bool _nullified_97 = ctx->GetU64(2) == ctx->GetU64(0);
        // r16 = (index - 1) * 8 is the record offset. It is computed before the range branch and
        // used only inside it.
        ctx->SetS32(16, (int)(((uint)ctx->GetS32(3)) << 3));
        if (!_nullified_97)
        {
            ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(16)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
            bool _nullified_141 = ctx->GetU64(2) != ctx->GetU64(0);
            // r17 = base + 4, so r17 + r16 addresses the record's stored word.
            ctx->SetS32(17, (ctx->GetS32(4) + 4));
            // With the flag clear, a first value is captured and stored. This routine only reads
            // the flag and never sets it.
            if (!_nullified_141)
            {
                ctx->SetU64(31, 0x1FCEC0UL);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_001E3128(ctx, ram);
                ctx->SetU64(31, 0x1FCEC8UL);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_001C20D8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(16)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), (ctx->GetU32(3)));
            }
            // A second capture always runs, and its first word minus the stored word gives a
            // difference in r3.
            ctx->SetU64(31, 0x1FCEDCUL);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001E3128(ctx, ram);
            ctx->SetU64(31, 0x1FCEE4UL);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001C20D8(ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            ctx->SetS32(4, 60);
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->SetS32(2, 60);
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(5)));
            {
                // This block reproduces a signed 32-bit divide into LO (quotient) and HI
                // (remainder). A zero divisor and int.MinValue / -1 get fixed results instead of
                // the exceptions C# integer division would throw.
                int __a = ctx->GetS32(3), __b = ctx->GetS32(4);
                if (__b == 0) {
                    ctx->LO = (ulong)(__a < 0 ? 1L : -1L);
                    ctx->HI = (ulong)__a;
                } else if (__a == int.MinValue && __b == -1) {
                    ctx->LO = unchecked((ulong)(long)int.MinValue);
                    ctx->HI = 0;
                } else {
                    ctx->LO = (ulong)(__a / __b);
                    ctx->HI = (ulong)(__a % __b);
                }
            }
            // r8 gets the structure pointer stored at 0x510000 - 22912. r5 and r7 start at -1, the
            // value written when a quotient is too large.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(-22912)))));
            ctx->SetS32(6, 32767);
            ctx->SetS32(5, unchecked((int)0xFFFFFFFF));
            ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetU64(3, ctx->LO);
            {
                // The second divide splits the first quotient by 60 again.
                int __a = ctx->GetS32(3), __b = ctx->GetS32(4);
                if (__b == 0) {
                    ctx->LO = (ulong)(__a < 0 ? 1L : -1L);
                    ctx->HI = (ulong)__a;
                } else if (__a == int.MinValue && __b == -1) {
                    ctx->LO = unchecked((ulong)(long)int.MinValue);
                    ctx->HI = 0;
                } else {
                    ctx->LO = (ulong)(__a / __b);
                    ctx->HI = (ulong)(__a % __b);
                }
            }
            // A quotient above 32767 is replaced by -1, stored as 0xFFFF. A difference of 7260
            // gives 121 and 2, while 2,000,000 gives 33333, stored as 0xFFFF, then 555. Negative
            // quotients pass the test and are truncated to 16 bits.
            ctx->SetU64(2, (unchecked((ulong)(long)((ctx->GetS64(6) < ctx->GetS64(3)) ? 1 : 0))));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(5, ctx->GetU64(3));
            }
            // The first quotient goes to the halfword at +130, and the second, in the same way, to
            // +132.
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(8) + 130), (ushort)(ctx->GetU32(5)));
            ctx->SetU64(4, ctx->LO);
            ctx->SetU64(6, (unchecked((ulong)(long)((ctx->GetS64(6) < ctx->GetS64(4)) ? 1 : 0))));
            if (ctx->GetU64(6) == 0)
            {
                ctx->SetU64(7, ctx->GetU64(4));
            }
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(8) + 132), (ushort)(ctx->GetU32(7)));
        }
        // Restores r16, r17 and r31, frees 64 bytes and returns; out-of-range indexes come
        // straight here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
