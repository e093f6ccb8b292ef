/*
 * Computes a float result in F0 from the record whose address arrives in register 4, choosing a
 * path by the word at offset 196 and by status bits in the record. For a stored value of 2 or 3,
 * the result is either the float at 204 plus a scaled product built from the result of
 * sub_003F3608, or the float at 204 alone with bit 4 of the word at 1708 cleared. Otherwise, if
 * the masked bits of the doubleword at 1704 are clear, it returns the float at 200. If they are
 * set, it blends the float at 200 with the float at 204, which may first be advanced through a
 * target object at 1720, and then moves the blend into a range by repeated constant steps. The
 * function works on the emulated register file in ctx and on ram, keeps registers 16 and 31 in a
 * 32-byte stack frame, and hands the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using System.Numerics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00113F10(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function leaves before building its frame, so the
        // stack pointer in register 29 is left as it was.
        if (RuntimeDispatcher.CheckEntry(0x00113F10, ctx, ram)) return;
        // Opens a 32-byte frame: the return address in register 31 goes to offset 0 and all 128
        // bits of register 16 go to offset 16, because register 16 holds the record pointer across
        // the call below and is restored before return.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetVec(16)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ctx->GetU64(31)));
        // Keeps the record address from register 4 in register 16 by adding register 0, which
        // reads as zero; every record offset below is taken from it.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 196)));
        // Subtracts 2 and then compares unsigned against 2, so only stored values 2 and 3 give 1:
        // 3 becomes 1, which is below 2, while 1 becomes -1, which as an unsigned 64-bit number is
        // far above 2 and gives 0.
        ctx->SetS32(2, (ctx->GetS32(2) + -2));
        ctx->SetU64(2, ((ctx->GetU64(2) < 2) ? 1UL : 0));
        bool _cmp = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 3 is set to -1 before the branch so the index check below can compare against
        // it.
        ctx->SetS32(3, -1);
        if (!_cmp)
        {
            // Follows the pointer at offset 148 to a block whose entry at 924 holds, at its offset
            // 8, an index where -1 means no entry.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 148)));
            ctx->SetS32(5, (ctx->GetS32(2) + 924));
            ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
            bool _cmpIndex = (ctx->GetU64(6) == ctx->GetU64(3));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (!_cmpIndex)
            {
                // Locates the entry as the index times the 208-byte stride plus the table base
                // read at block+924+76, then reads the flag word at offset 56; for index 2 and
                // base B the entry starts at B+416.
                ctx->SetS32(2, 208);
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 76)));
                { long _p = (long)(int)ctx->GetS32(6) * (long)(int)ctx->GetS32(2); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(2, (int)_p); }
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 56)));
            }
            else
            {
                // With no entry the flag word counts as zero, so the test below takes the else
                // path.
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Keeps only bits 2 and 3 (mask 12); if either is set, the call path is taken.
            ctx->SetU64(2, (ctx->GetU64(2) & 12));
            bool _cmpFlags = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 4 still holds the block pointer from offset 148, so the first argument
            // becomes the same block+924 address that register 5 held before it is replaced by 12.
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            if (!_cmpFlags)
            {
                // Stores a return address in register 31 before the call, as a jump-and-link
                // would.
                ctx->SetU64(31, 1130360);
                ctx->SetS32(5, 12);
                sub_003F3608(ctx, ram);
                // Builds a constant's bit pattern in integer register 1 and copies it into F2; the
                // result is F0 from the call times this constant times the float at 208, plus the
                // float at 204.
                ctx->SetS32(1, 1023934464);
                ctx->SetU64(1, (ctx->GetU64(1) | 34952));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208)));
                { ref var _l = ref ctx->F; _l[0] = Ps2Float.Mul(_l[0], _l[2]); }
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 204)));
                { ref var _l = ref ctx->F; _l[1] = Ps2Float.Mul(_l[1], _l[0]); }
                { ref var _l = ref ctx->F; _l[0] = Ps2Float.Add(_l[3], _l[1]); }
            }
            else
            {
                // Without bits 2 or 3 the result is just the float at 204, and bit 4 of the word
                // at 1708 is cleared: -65536 ORed with 65519 gives all ones except bit 4 (value
                // 16).
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708)));
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, (ctx->GetU64(2) | 65519));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 204)));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1708), (ctx->GetU32(3)));
            }
            // Restores register 16 from the frame; the other paths do the same before the shared
            // exit.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        }
        else
        {
            // Builds a 64-bit mask by shifts: 32768 shifted left 26 gives bit 41, then ORing 32768
            // and shifting left 19 moves these to bits 60 and 34; the doubleword at 1704 is tested
            // against them.
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(16) + 1704)));
            ctx->SetU64(3, (ctx->GetU64(0) | 32768));
            ctx->SetU64(3, (ctx->GetU64(3) << 26));
            ctx->SetU64(3, (ctx->GetU64(3) | 32768));
            ctx->SetU64(3, (ctx->GetU64(3) << 19));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            bool _cmpMask = (ctx->GetU64(2) == ctx->GetU64(0));
            // Bit 28 (268435456) of the word at 1708 decides whether the blend weight F3 comes
            // from a target object or from the float at 444; F3 starts at zero and F4 at the float
            // at 204.
            ctx->SetS32(3, 268435456);
            if (!_cmpMask)
            {
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708)));
                ctx->SetFpuBits(3, ctx->GetU32(0));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                bool _cmpState = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 204)));
                if (!_cmpState)
                {
                    // The pointer at 1720 is used only when it is nonzero and the flag word at its
                    // offset 56 has bit 2 or 3 set; otherwise F3 stays zero and F4 is unchanged.
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1720)));
                    bool _hasTarget = (ctx->GetU64(3) != ctx->GetU64(0));
                    if (_hasTarget)
                    {
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 56)));
                        ctx->SetU64(2, (ctx->GetU64(2) & 12));
                        _hasTarget = (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                    if (_hasTarget)
                    {
                        // With a target, F4 gains float@208 times the target's float@80 divided by
                        // the target's float@0, and F3 becomes a constant minus the target's float
                        // at 96.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 80)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208)));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        { ref var _l = ref ctx->F; _l[0] = Ps2Float.Mul(_l[0], _l[1]); }
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 96)));
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        { ref var _l = ref ctx->F; _l[0] = Ps2Float.Div(_l[0], _l[3]); }
                        { ref var _l = ref ctx->F; _l[3] = Ps2Float.Sub(_l[1], _l[2]); }
                        { ref var _l = ref ctx->F; _l[4] = Ps2Float.Add(_l[4], _l[0]); }
                    }
                }
                else
                {
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 444)));
                }
                // F2 takes the float at 200, and the absolute gap between F4 and F2 is compared
                // with the constant placed in F1 to choose how the two are blended.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 200)));
                ctx->SetS32(1, 1078525952);
                ctx->SetU64(1, (ctx->GetU64(1) | 4059));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                { ref var _l = ref ctx->F; _l[0] = Ps2Float.Sub(_l[4], _l[2]); }
                { ref var _l = ref ctx->F; _l[0] = Ps2Float.Abs(_l[0]); }
                ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F[1]), (ctx->F[0]));
                if (!ctx->Cop1Condition)
                {
                    { ref var _l = ref ctx->F; _l[1] = Ps2Float.Mul(_l[2], _l[3]); }
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    { ref var _l = ref ctx->F; _l[0] = Ps2Float.Sub(_l[0], _l[3]); }
                    { ref var _l = ref ctx->F; _l[0] = Ps2Float.Mul(_l[4], _l[0]); }
                    { ref var _l = ref ctx->F; _l[0] = Ps2Float.Add(_l[0], _l[1]); }
                }
                else
                {
                    // Beyond the bound, F2 is first offset by a constant whose sign follows F4,
                    // using the negative one when F4 is below zero, and is then blended the same
                    // way.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F[4]), (ctx->F[0]));
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(1, -1060569088);
                        ctx->SetU64(1, (ctx->GetU64(1) | 4059));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        { ref var _l = ref ctx->F; _l[1] = Ps2Float.Sub(_l[1], _l[3]); }
                    }
                    else
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(1, 1086914560);
                        ctx->SetU64(1, (ctx->GetU64(1) | 4059));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        { ref var _l = ref ctx->F; _l[1] = Ps2Float.Sub(_l[1], _l[3]); }
                    }
                    { ref var _l = ref ctx->F; _l[0] = Ps2Float.Add(_l[2], _l[0]); }
                    { ref var _l = ref ctx->F; _l[1] = Ps2Float.Mul(_l[4], _l[1]); }
                    { ref var _l = ref ctx->F; _l[0] = Ps2Float.Mul(_l[0], _l[3]); }
                    { ref var _l = ref ctx->F; _l[0] = Ps2Float.Add(_l[1], _l[0]); }
                }
                // While F0 is below the constant in F1, the step constant in F2 is added; the
                // first addition happens before the loop tests because the check at 161 already
                // found F0 below.
                ctx->SetS32(1, -1068957696);
                ctx->SetU64(1, (ctx->GetU64(1) | 4059));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F[0]), (ctx->F[1]));
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1086914560);
                    ctx->SetU64(1, (ctx->GetU64(1) | 4059));
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    { ref var _l = ref ctx->F; _l[0] = Ps2Float.Add(_l[0], _l[2]); }
                    while (true)
                    {
                        ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F[0]), (ctx->F[1]));
                        if (!ctx->Cop1Condition)
                            break;
                        { ref var _l = ref ctx->F; _l[0] = Ps2Float.Add(_l[0], _l[2]); }
                    }
                }
                // Mirrors the loop above: while F0 is above the upper constant in F1, the step is
                // subtracted.
                ctx->SetS32(1, 1078525952);
                ctx->SetU64(1, (ctx->GetU64(1) | 4059));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F[1]), (ctx->F[0]));
                bool _inRange = !ctx->Cop1Condition;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
                if (!_inRange)
                {
                    ctx->SetS32(1, 1086914560);
                    ctx->SetU64(1, (ctx->GetU64(1) | 4059));
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    { ref var _l = ref ctx->F; _l[0] = Ps2Float.Sub(_l[0], _l[2]); }
                    while (true)
                    {
                        ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F[1]), (ctx->F[0]));
                        if (!ctx->Cop1Condition)
                            break;
                        { ref var _l = ref ctx->F; _l[0] = Ps2Float.Sub(_l[0], _l[2]); }
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
                }
            }
            else
            {
                // When none of the masked bits at 1704 is set, the result is the float at 200
                // unchanged.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 200)));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            }
        }
        // Reloads the return address, releases the 32-byte frame and passes the address to the
        // dispatcher instead of returning to it directly.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }
}
