/*
 * Copies an array of 12-byte elements from the structure at a1 into the one at a0, each with a
 * base pointer at offset 0 and a count at offset 4. It first calls sub_0033FF18 with the
 * destination, the source count and zero, and then reads the destination's base pointer. For each
 * element it copies the first two words directly. It passes the third word, with a0 at offset 8 of
 * the destination element, to sub_003DE5E0, and it returns the destination address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003506B0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003506b0, ctx, ram)) return;
        // a0 = $04 (param)
        // a1 = $05 (param)
        // a2 = $06 (param)
        // a3 = $07 (param)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96)); // 'addiu'
        // a2 is zeroed as the third argument to sub_0033FF18, and later it serves as the source
        // element pointer.
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); // 'daddu'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(80), (ctx->GetVec(16))); // 'sq'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(64), (ctx->GetVec(17))); // 'sq'
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0))); // 'or'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(48), (ctx->GetVec(18))); // 'sq'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(32), (ctx->GetVec(19))); // 'sq'
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(16), (ctx->GetVec(20))); // 'sq'
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0))); // 'or'
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(0), (ctx->GetU64(31))); // 'sd'
        ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x003506e0))))); // 'lui'
        ctx->SetS32(5, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(4)))); // 'lw'
        sub_0033FF18(ctx, ram); // 'jal'
        ctx->SetS32(17, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(4)))); // 'lw'
        ctx->SetS32(2, unchecked((int)(unchecked((int)(0xffffffff))))); // 'li'
        // The destination base pointer is read only after sub_0033FF18 returns, so the loop writes
        // to whatever that call left there.
        ctx->SetS32(18, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))))); // 'lw'
        // A source count of zero gives -1 and skips the loop. A count of 3 runs three passes as s1
        // drops to 1, 0 and -1.
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1)); // 'addiu'
        {
            var _r = (ctx->GetU64(17) == ctx->GetU64(2)); /* mnemonic=beq, group=Branch, flags= */
            bool _t = _r; // beq
            // s0 gets the source base pointer even when the loop is skipped.
            ctx->SetS32(16, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))))); // 'lw'
            if (!_t)
            {
                ctx->SetS32(20, unchecked((int)(unchecked((int)(0xffffffff))))); // 'li'
                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0))); // 'or'
                bool _loop;
                do
                {
                    ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0))); // 'or'
                    ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))))); // 'lw'
                    // a0 points at offset 8 of the destination element. Both element pointers
                    // advance 12 bytes in saved registers before the call, so they survive it.
                    ctx->SetS32(4, (int)(ctx->GetS32(3) + 8)); // 'addiu'
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 12)); // 'addiu'
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 12)); // 'addiu'
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(0), (ctx->GetU32(2))); // 'sw'
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + -1)); // 'addiu'
                    ctx->SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)) + (uint)(4)))); // 'lw'
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(4), (ctx->GetU32(2))); // 'sw'
                    ctx->SetU64(31, unchecked((ulong)(unchecked((ulong)(0x0035072c))))); // 'lui'
                    ctx->SetS32(5, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)) + (uint)(8)))); // 'lw'
                    sub_003DE5E0(ctx, ram); // 'jal'
                    _loop = !(ctx->GetU64(17) == ctx->GetU64(20)); // bne
                    // a2 is reloaded from the already advanced s0 after the call, so whatever the
                    // callee leaves in a2 does not affect the next element.
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0))); // 'or'
                } while (_loop);
            }
        }
        ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0))); // 'or'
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
