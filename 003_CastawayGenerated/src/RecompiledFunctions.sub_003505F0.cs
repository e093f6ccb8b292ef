/*
 * Walks the array described by the structure at a0 (base pointer at offset 0, count at offset 4)
 * in 12-byte steps. For each element it calls sub_003DE4A8 with a0 at the element's offset 8 and
 * a1 holding the word there. Afterwards it calls sub_00412CE0 with the guest address 0x00585560
 * and the base pointer. The structure's offsets 0, 4 and 8 are then zeroed, and sub_003C0480 runs
 * on it only when bit 0 of the incoming a1 is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003505F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns before touching the stack or
        // registers.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003505f0, ctx, ram)) return;
        // a0 = $04 (param)
        // a1 = $05 (param)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96)); // 'addiu'
        // -1 is the value s0 reaches when the count is zero, and in that case the branch below
        // skips the loop.
        ctx->SetS32(2, unchecked((int)(unchecked((int)(0xffffffff))))); // 'li'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(48), (ctx->GetVec(18))); // 'sq'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(16), (ctx->GetVec(20))); // 'sq'
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0))); // 'or'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(64), (ctx->GetVec(17))); // 'sq'
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0))); // 'or'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(32), (ctx->GetVec(19))); // 'sq'
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(0), (ctx->GetU64(31))); // 'sd'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(80), (ctx->GetVec(16))); // 'sq'
        ctx->SetS32(16, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(4)))); // 'lw'
        // s0 counts down from count minus one and is decremented first in each pass, exiting at
        // -1. A count of 2 therefore gives exactly two calls, with s0 at 0 and then -1.
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); // 'addiu'
        {
            var _r = (ctx->GetU64(16) == ctx->GetU64(2)); /* mnemonic=beql, group=Branch, flags= */
            bool _t = _r; // beql
            ctx->SetS32(17, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))))); // 'lw'
            if (!_t)
            {
                ctx->SetS32(19, unchecked((int)(unchecked((int)(0xffffffff))))); // 'li'
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 'or'
                while (true)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); // 'addiu'
                    ctx->SetS32(5, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(8)))); // 'lw'
                    // s1 advances a full 12-byte element while a0 moves only 8, so the callee gets
                    // a pointer into the current element.
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 12)); // 'addiu'
                    ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x00350644))))); // 'lui'
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 8)); // 'addiu'
                    sub_003DE4A8(ctx, ram); // 'jal'
                    // Leaving here skips the a0 reload, because a0 is reassigned right after the
                    // loop anyway.
                    if (ctx->GetU64(16) == ctx->GetU64(19)) // bne
                    {
                        break;
                    }
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 'or'
                }
            }
        }
        ctx->SetS32(5, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))))); // 'lw'
        ctx->SetS32(4, unchecked((int)(unchecked((uint)(0x00580000))))); // 'lui'
        ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x0035065c))))); // 'lui'
        // 0x00580000 plus 21856 (0x5560) gives 0x00585560 as the first argument.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 21856)); // 'addiu'
        sub_00412CE0(ctx, ram); // 'jal'
        // Bit 0 of the second argument, kept in s4 across all calls, selects the optional
        // sub_003C0480 call.
        ctx->SetU64(2, (ctx->GetU64(20) & 1)); // 'andi'
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(0), (ctx->GetU32(0))); // 'sw'
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(8), (ctx->GetU32(0))); // 'sw'
        {
            var _r = ((ctx->GetU64(2) == ctx->GetU64(0))); /* mnemonic=bne, group=Branch, flags= */
            bool _t = !_r; // bne
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(4), (ctx->GetU32(0))); // 'sw'
            if (_t)
            {
                ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x00350678))))); // 'lui'
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // 'or'
                sub_003C0480(ctx, ram); // 'jal'
            }
        }
        ctx->SetVec(16, (Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(80)))); // 'lq'
        ctx->SetVec(17, (Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(64)))); // 'lq'
        ctx->SetVec(18, (Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(48)))); // 'lq'
        ctx->SetVec(19, (Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(32)))); // 'lq'
        ctx->SetVec(20, (Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(16)))); // 'lq'
        ctx->SetU64(31, (ulong)(Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))))); // 'ld'
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96)); // 'addiu'
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
