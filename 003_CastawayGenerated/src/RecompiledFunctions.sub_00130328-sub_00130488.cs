/*
 * Two routines work on guest registers and RAM through ctx and ram, taking arguments from register
 * slots and leaving results in them. sub_00130328 takes a record pointer in register 4 and a
 * source pointer in register 5, and reads a kind value from source+8. It then updates the record:
 * the value at +244 when the kind enters or leaves 33–34, the kind itself at +276, a field chosen
 * through a jump table at +268, and bits 32 and 64 of the flag word at +280. sub_00130488 reduces
 * the result of sub_0047DC18 modulo 30 to pick one of four entries at +136 to +148 of a block the
 * record points to at +264, passes that entry on and returns it in register 2. Both return at once
 * when CheckEntry reports true, and both end by passing register 31 to OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00130328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1245992u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetS32(2, 33);
        bool isFirstKind = ctx->GetU64(3) == ctx->GetU64(2);
        // Register 0 is treated as zero, so adding it is a plain copy: register 6 keeps the record
        // pointer for all later accesses.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool skipFirstCheck = false;
        // skipFirstCheck stays false only for kinds 33 and 34. On every path register 2 leaves
        // this part as 31, which the second check relies on.
        if (!isFirstKind)
        {
            ctx->SetS32(2, 34);
            skipFirstCheck = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 31);
        }
        if (!skipFirstCheck)
        {
            // Reads the previous kind from +276. Subtracting 33 and comparing unsigned against 2
            // is true only for 33 or 34, because smaller values wrap to huge numbers; a previous
            // kind of 20 wraps and fails the test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 276));
            ctx->SetS32(2, ctx->GetS32(2) + -33);
            ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0UL);
            // A previous kind outside 33–34 means the record is entering that range, so the else
            // branch stores a fixed 32-bit pattern at +244, built from two constants and moved
            // through FPU register 0.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Each branch reloads register 3 from source+8 so it again holds the new kind.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            }
            else
            {
                ctx->SetS32(1, 1078525952);
                ctx->SetU64(1, ctx->GetU64(1) | 4056UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 244, ctx->GetFpuBits(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            }
            ctx->SetS32(2, 31);
        }

        // The else branch runs for new kinds 31 and 32. If the previous kind was 33 or 34, it
        // zeroes +244, undoing the value set on entering that range.
        bool isSecondKind = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 32);
        if (!isSecondKind && ctx->GetU64(3) != ctx->GetU64(2))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 276));
            ctx->SetS32(2, ctx->GetS32(2) + -33);
            ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 244, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        }
        // Both branches leave the new kind in register 2, so +276 always holds it for the next
        // call's comparison.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 276, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        // Kinds 0–49 index a 50-entry table of 4-byte targets, and larger kinds skip it and use
        // offset 0. For example, kind 3 reads the entry 12 bytes past the table base.
        ctx->SetU64(2, ctx->GetU64(3) < 50UL ? 1UL : 0UL);
        bool outOfTable = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        bool valueLoaded = false;
        if (!outOfTable)
        {
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -24144);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            uint fieldOffset;
            // Each known target selects the offset of the field copied from the object at +264. An
            // unknown target goes to JumpIndirect and the routine stops, so none of the later
            // stores happen.
            switch (target)
            {
                case 1246152u:
                    fieldOffset = 40;
                    break;
                case 1246164u:
                    fieldOffset = 28;
                    break;
                case 1246176u:
                    fieldOffset = 60;
                    break;
                case 1246188u:
                    fieldOffset = 136;
                    break;
                case 1246200u:
                    fieldOffset = 0;
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
            // Target 1246200 means offset 0, so it takes the same load as out-of-range kinds.
            if (target != 1246200u)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 264));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + fieldOffset));
                valueLoaded = true;
            }
        }
        if (!valueLoaded)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 264));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 268, ctx->GetU32(3));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        // These comparisons are signed, unlike the table check. Bit 32 of the flag word at +280
        // ends up set only for kinds 49 to 52 and cleared otherwise; -33 is the mask with that bit
        // clear.
        ctx->SetU64(2, ctx->GetS64(3) < 53L ? 1UL : 0UL);
        bool atLeast53 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(3) < 49L ? 1UL : 0UL);
        if (!atLeast53)
        {
            bool below49 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 280));
            if (below49)
            {
                ctx->SetS32(3, -33);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) | 32UL);
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 280));
            ctx->SetS32(3, -33);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 280, ctx->GetU32(2));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        // Subtracting 18 and comparing unsigned against 30 selects kinds 18–47 for a second table.
        // Kind 20 uses entry 2, while kind 10 wraps to a huge value and skips the table.
        ctx->SetS32(5, ctx->GetS32(2) + -18);
        ctx->SetU64(3, ctx->GetU64(5) < 30UL ? 1UL : 0UL);
        bool outOfFlagTable = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (!outOfFlagTable)
        {
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -23936);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint flagTarget = ctx->GetU32(4);
            // Target 1246324 falls through to set bit 64, target 1246304 clears bit 64 with mask
            // -65 and returns, and any other target goes to JumpIndirect.
            switch (flagTarget)
            {
                case 1246324u:
                    break;
                case 1246304u:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 280));
                    ctx->SetS32(3, -65);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 280, ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
                default:
                    RuntimeDispatcher.JumpIndirect(flagTarget, ctx, ram); return;
            }
        }

        // Kinds outside 18–47, and those whose entry is 1246324, set bit 64.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 280));
        ctx->SetU64(2, ctx->GetU64(2) | 64UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 280, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00130488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1246344u, ctx, ram))
        {
            return;
        }
        // Reserves 64 bytes of stack and saves registers 16–18 and register 31, because these
        // registers carry values across the calls below and must be restored for the caller.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1246372UL);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0047DC18(ctx, ram);
        ctx->SetS32(3, 30);
        ctx->SetS32(4, 1);

        {
            // Signed division of the call's result by 30 puts the quotient in LO and the remainder
            // in HI. The zero-divisor and overflow branches give fixed results instead of a .NET
            // exception, but with divisor 30 neither case arises, and the Break below is not
            // reached.
            int dividend = ctx->GetS32(2);
            int divisor = ctx->GetS32(3);
            if (divisor == 0)
            {
                ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                ctx->HI = (ulong)dividend;
            }
            else if (dividend == int.MinValue && divisor == -1)
            {
                ctx->LO = 18446744071562067968UL;
                ctx->HI = 0UL;
            }
            else
            {
                ctx->LO = (ulong)(dividend / divisor);
                ctx->HI = (ulong)(dividend % divisor);
            }
        }
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }

        // The remainder picks the entry: 1 gives +148, 0 gives +144, 10–19 gives +140, and any
        // other value gives +136. Unsigned comparisons place a negative remainder, which comes
        // from a negative result, in the +136 group. For example, a result of 47 leaves 17 and so
        // picks +140.
        ctx->SetU64(5, ctx->HI);
        uint entryOffset;
        if (ctx->GetU64(5) == ctx->GetU64(4))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 264));
            entryOffset = 148;
        }
        else
        {
            bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(5) < 20UL ? 1UL : 0UL);
            if (!isZero)
            {
                bool atLeast20 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(5) < 10UL ? 1UL : 0UL);
                bool below10 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 264));
                entryOffset = (atLeast20 || below10) ? 136u : 140u;
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 264));
                entryOffset = 144;
            }
        }

        ctx->SetS32(2, 5767168);
        ctx->SetS32(18, ctx->GetS32(2) + 21856);
        // Reads the entry from the block the record points to at +264 and keeps it in register 17,
        // the value this routine returns on both paths.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + entryOffset));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, entryOffset == 136 ? 1246536UL : 1246464UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_00412A80 gets the address in register 18 and the entry. A nonzero result in register
        // 2 selects the second branch.
        sub_00412A80(ctx, ram);
        bool found = ctx->GetU64(2) != ctx->GetU64(0);
        // Only the found branch uses this register 4 value: it calls sub_003F2ED8 with record+12
        // and 1, then zeroes +192. The other branch overwrites register 4.
        ctx->SetS32(4, ctx->GetS32(16) + 12);

        if (!found)
        {
            // Stores the entry at +236, then calls sub_004128A0 with the same two arguments given
            // to sub_00412A80.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 236, ctx->GetU32(17));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1246560UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_004128A0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 1246576UL);
            ctx->SetS32(5, 1);
            sub_003F2ED8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }

        // Restores the saved registers from their slots and releases the 64-byte frame before
        // returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
