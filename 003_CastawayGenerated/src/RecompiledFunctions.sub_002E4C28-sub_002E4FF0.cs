/*
 * Routines that work on the emulated CPU state in ctx and the byte array ram. They use MIPS
 * register roles: 4–8 carry arguments, 2 holds the result, 29 is the stack pointer, 31 the return
 * address and 0 reads as zero. Every routine first offers its entry address to
 * RuntimeDispatcher.CheckEntry and returns at once if that reports true. Two routines make an
 * indirect call through a small descriptor that either names a target directly or picks an 8-byte
 * entry from a table reached through an object. Others set or clear a word at +1084 of a record,
 * switch a record between two modes, or find a 12-byte element through a slot word at +340
 * (written by sub_002E4FF0) and an index at +336. Every routine that calls another saves register
 * 31, and 16/17 where it uses them, in its own stack frame and reloads them before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls through a descriptor passed in register 4: halfword +0 is an adjustment, halfword +2
    /// an index, +4 either a halfword offset or a direct target word, and word +8 the object. The
    /// target gets object plus adjustments in register 4, and register 5 still holds the descriptor
    /// address.
    /// </summary>
    public static unsafe void sub_002E4C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4C28u, ctx, ram))
            return;

        // Reserves a 32-byte frame: the return address goes at +16 and the 8-byte table entry is
        // copied to +0..+7.
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The index is sign-extended; a negative value selects the direct-target path below.
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        bool indexNegative = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        if (!indexNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            // Index times 8; with the -8 in the load addresses below, the entry sits at table +
            // (index - 1) * 8. For example, index 2 with a table at 0x1000 reads bytes
            // 0x1008..0x100F.
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            // Halfword +4 is the offset inside the object where the table pointer is stored.
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Adding uint.MaxValue and 4294967288u wraps to -1 and -8, so the left/right pair
            // gathers the possibly unaligned 8 bytes that end just below the computed address.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // Spilling the entry to the frame lets its halves be read separately: word +4 becomes
            // the target and halfword +0 an extra adjustment.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // Direct path: word +4 of the descriptor is the target itself.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        }

        // Repeats the sign test on the unchanged index, so this branch always agrees with the
        // first one.
        bool offsetNegative = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!offsetNegative)
        {
            // Adds the entry's own signed halfword to the descriptor's adjustment.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // The direct path uses only the descriptor's adjustment.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        uint target = ctx->GetU32(3);
        // The continuation address goes in register 31 for the callee; the call overwrites it,
        // which is why the saved copy is reloaded afterwards.
        ctx->SetU64(31, 0x002E4C90ul);
        // Register 4 becomes object + total adjustment, the value the target receives.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same descriptor-driven call as sub_002E4C28, but the descriptor is copied into register 6
    /// and the scratch work uses 6–8, so register 5 reaches the target unchanged as a second
    /// argument.
    /// </summary>
    public static unsafe void sub_002E4CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4CA0u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool indexNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!indexNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // Index times 8; the entry is read from table + (index - 1) * 8 as in sub_002E4C28.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // Word +4 of the spilled entry is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }

        bool offsetNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!offsetNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E4D08ul);
        // The object in register 8 plus the combined adjustment is passed in register 4.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 1 to word +1084 of the record in register 4. When word +0 and word +36 are both
    /// non-zero, it calls sub_0027AF60 with word +36 in register 4, address 5046272 + 3600 in
    /// register 5 and the record in register 6.
    /// </summary>
    public static unsafe void sub_002E4D18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4D18u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, 1);
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 1084u, ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        // Computed before the test so the second argument is already in place for the call.
        ctx->SetS32(5, ctx->GetS32(3) + 3600);
        if (!isEmpty)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            bool hasNoHandle = ctx->GetU64(4) == ctx->GetU64(0);
            // The return address is reloaded before the inner test so the skip path can return
            // directly; the call path overwrites it and reloads it again.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!hasNoHandle)
            {
                ctx->SetU64(31, 0x002E4D50ul);
                sub_0027AF60(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        else
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counterpart of sub_002E4D18: clears word +1084 to zero and, under the same two non-zero
    /// checks, calls sub_0027ADE8 instead. That call also gets word +124 in register 7 and a fixed
    /// constant in register 6.
    /// </summary>
    public static unsafe void sub_002E4D60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4D60u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1084u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3600);
        if (!isEmpty)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
            bool hasNoHandle = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!hasNoHandle)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124u));
                ctx->SetS32(6, 6553600);
                // Word +36 becomes the first argument.
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002E4D9Cul);
                // The OR fills in the low half of the constant loaded into register 6 two steps
                // earlier.
                ctx->SetU64(6, ctx->GetU64(6) | 44053ul);
                sub_0027ADE8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        else
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Registers 16 and 17 are saved because this routine keeps the record and a derived pointer in
    /// them across its calls.
    /// </summary>
    public static unsafe void sub_002E4DA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4DA8u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 points 552 bytes in, so +320 from it is word +872 of the record; the last
        // call gets +876, the word right after it.
        ctx->SetS32(16, ctx->GetS32(17) + 552);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x002E4DD4ul);
            sub_002B9738(ctx, ram);
            // The second call runs only when sub_002B9738 returned non-zero in register 2.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002E4DE4ul);
                // The field is reloaded because register 4 is not preserved across the first call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                sub_002B97D0(ctx, ram);
            }
        }

        ctx->SetU64(31, 0x002E4DECul);
        ctx->SetS32(4, ctx->GetS32(17) + 876);
        sub_002E94E8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Switches a record between two modes on register 5 and always stores register 6 at +352. If
    /// register 5 is non-zero, it clears +336 and uses sub_00280418 with address 5046272 + 4840. If
    /// it is zero, it makes sure word +872 is filled and uses sub_002803B0 with 5046272 + 4848.
    /// </summary>
    public static unsafe void sub_002E4E00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4E00u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // This flag is true when register 5 is zero, and that case takes the else branch.
        bool enable = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetU32(6));
        if (!enable)
        {
            ctx->SetU64(31, 0x002E4E24ul);
            // The index at +336 is cleared before sub_002D0010 runs on the record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336u, ctx->GetU32(0));
            sub_002D0010(ctx, ram);
            ctx->SetU64(31, 0x002E4E2Cul);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            // The result of sub_002800F0 becomes the first argument, with record + 128 as the
            // second.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 128);
            ctx->SetU64(31, 0x002E4E40ul);
            ctx->SetS32(6, ctx->GetS32(6) + 4792);
            sub_00280418(ctx, ram);
            ctx->SetS32(4, 5046272);
            // Registers 5–8 are zeroed as the remaining arguments to sub_00279D38.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 4840);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E4E5Cul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            // Register 16 is reloaded here and in the other branch; register 17 is reloaded in the
            // shared tail.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetS32(17, ctx->GetS32(16) + 552);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
            // Word +872 (552 + 320) is filled only when it is zero: sub_003C03B0 gets 216,
            // sub_00296958 gets that result and 1, and its result is stored back.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348u));
            }
            else
            {
                ctx->SetU64(31, 0x002E4E7Cul);
                ctx->SetS32(4, 216);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002E4E88ul);
                ctx->SetS32(5, 1);
                sub_00296958(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 320u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348u));
            }

            // Word +348 gates sub_00272FD8, which also needs word +0 and word +32 to be non-zero.
            bool noFlag = ctx->GetU64(2) == ctx->GetU64(0);
            // The base is loaded only after the test has used register 2, and it supplies register
            // 5 = base + 3880.
            ctx->SetS32(2, 5046272);
            if (!noFlag)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(2) + 3880);
                if (!isEmpty)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x002E4EB8ul);
                        sub_00272FD8(ctx, ram);
                    }
                }
            }

            ctx->SetU64(31, 0x002E4EC0ul);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 128);
            ctx->SetU64(31, 0x002E4ED4ul);
            ctx->SetS32(6, ctx->GetS32(6) + 4792);
            sub_002803B0(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 4848);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E4EF0ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up the current element through sub_002E4FA8 and proceeds only if it equals register 5.
    /// It then repeats the lookup inline and passes the element's first word, record word +356 and
    /// 1 to sub_001FA390. Finally it calls sub_002E47F0 on record + 356 and sub_002E9780 on record
    /// + 876.
    /// </summary>
    public static unsafe void sub_002E4F08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4F08u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E4F24ul);
        // Register 5 is kept in 16 because the lookup call may change it.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_002E4FA8(ctx, ram);
        bool differs = ctx->GetU64(2) != ctx->GetU64(16);
        // Register 16 is reloaded before the test so the no-match path can return; the match path
        // reuses 16 and reloads it again.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!differs)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 340u));
            // Register 16 = record + 356, so the slot record below starts at +360 + slot * 16, the
            // same one sub_002E4FA8 reads.
            ctx->SetS32(16, ctx->GetS32(17) + 356);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            // Unsigned compare of the index at +336 against the slot's count at +8, so a negative
            // index compares as huge and fails.
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                bool noEntries = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 12);
                if (!noEntries)
                {
                    // Elements are 12 bytes, so index 3 lands at the array pointer + 36. LO and HI
                    // receive the low and high 32 bits of the product.
                    long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(5));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }

            // The element's first word becomes the second argument to sub_001FA390.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 0x002E4F80ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            sub_001FA390(ctx, ram);
            ctx->SetU64(31, 0x002E4F88ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E47F0(ctx, ram);
            ctx->SetU64(31, 0x002E4F90ul);
            ctx->SetS32(4, ctx->GetS32(17) + 876);
            sub_002E9780(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the address of element [word +336] in the slot chosen by word +340, or
    /// 0. The 16-byte slot record at +360 + slot * 16 holds the array pointer at +4 and the count
    /// at +8. For example, slot 2 and index 3 read the count at +400 and the pointer at +396, and
    /// return pointer + 36.
    /// </summary>
    public static unsafe void sub_002E4FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4FA8u, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 340u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 336u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(4, ctx->GetS32(4) + 360);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
        // Returns 0 when the index is not below the count or the array pointer is zero.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            bool noEntries = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 12);
            if (!noEntries)
            {
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(5, (int)product);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the slot word at +340 of the record in register 4 from a table of 48-byte rows at
    /// 5046272 + 16408. A global word picks the row and register 5 picks the 4-byte column. For
    /// example, row 2 and column 3 read base + 96 + 12 = base + 108.
    /// </summary>
    public static unsafe void sub_002E4FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4FF0u, ctx, ram))
            return;

        ctx->SetS32(2, 4849664);
        ctx->SetS32(6, 48);
        // 4294941752u wraps to -25544, so this reads the global row number from 4849664 - 25544.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941752u));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(2, 5046272);
        long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(3, (int)product);
        ctx->SetS32(2, ctx->GetS32(2) + 16408);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 340u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
