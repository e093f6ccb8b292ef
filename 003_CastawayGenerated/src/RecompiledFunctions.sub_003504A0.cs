/*
 * Walks the array described by the structure at a0, with a base pointer at offset 0 and an element
 * count at offset 4. For each 4-byte element it calls sub_003DE4A8, with a0 set to the element's
 * address and a1 set to the word stored there. It then passes sub_003BD250's result and the base
 * pointer to sub_003BFF60. Last, it zeroes offsets 0, 4 and 8, and calls sub_003C0480 on the
 * structure only if bit 0 of the incoming a1 is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003504A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before any frame or register
        // change.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003504a0, ctx, ram)) return;
        // a0 = $04 (param)
        // a1 = $05 (param)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96)); // 'addiu'
        // v0 holds -1 because count minus one equals -1 only when the count is zero, which skips
        // the loop.
        ctx->SetS32(2, unchecked((int)(unchecked((int)(0xffffffff))))); // 'li'
        // The 96-byte frame keeps ra at offset 0 and s4 through s0 at offsets 16 to 80, and the
        // restores at the end read the same offsets.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(48), (ctx->GetVec(18))); // 'sq'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(16), (ctx->GetVec(20))); // 'sq'
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0))); // 'or'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(64), (ctx->GetVec(17))); // 'sq'
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0))); // 'or'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(32), (ctx->GetVec(19))); // 'sq'
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(0), (ctx->GetU64(31))); // 'sd'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(80), (ctx->GetVec(16))); // 'sq'
        ctx->SetS32(16, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(4)))); // 'lw'
        // s0 counts down from count minus one and is decremented before each call. A count of 3
        // gives 2, and the calls run as s0 drops to 1, 0 and -1.
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); // 'addiu'
        {
            var _r = (ctx->GetU64(16) == ctx->GetU64(2)); /* mnemonic=beql, group=Branch, flags= */
            bool _t = _r; // beql
            // s1, the walking element pointer, gets the base pointer even when the loop is
            // skipped.
            ctx->SetS32(17, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))))); // 'lw'
            if (!_t)
            {
                ctx->SetS32(19, unchecked((int)(unchecked((int)(0xffffffff))))); // 'li'
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 'or'
                bool _loop;
                do
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1)); // 'addiu'
                    ctx->SetS32(5, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))))); // 'lw'
                    // ra gets the guest address just after this call site before sub_003DE4A8
                    // runs, as a MIPS jal would.
                    ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x003504f0))))); // 'lui'
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 4)); // 'addiu'
                    sub_003DE4A8(ctx, ram); // 'jal'
                    _loop = !(ctx->GetU64(16) == ctx->GetU64(19)); // bne
                    // a0 is reloaded from s1 after the call, and s1 already moved 4 bytes, so the
                    // next pass starts on the next element.
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // 'or'
                } while (_loop);
            }
        }
        ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x00350500))))); // 'lui'
        ctx->SetS32(16, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))))); // 'lw'
        sub_003BD250(ctx, ram); // 'jal'
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // 'or'
        ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x0035050c))))); // 'lui'
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); // 'or'
        sub_003BFF60(ctx, ram); // 'jal'
        // Bit 0 of the second argument, held in s4 across every call, decides whether sub_003C0480
        // runs.
        ctx->SetU64(2, (ctx->GetU64(20) & 1)); // 'andi'
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(0), (ctx->GetU32(0))); // 'sw'
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(8), (ctx->GetU32(0))); // 'sw'
        {
            var _r = ((ctx->GetU64(2) == ctx->GetU64(0))); /* mnemonic=bne, group=Branch, flags= */
            bool _t = !_r; // bne
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(4), (ctx->GetU32(0))); // 'sw'
            if (_t)
            {
                ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x00350528))))); // 'lui'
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
