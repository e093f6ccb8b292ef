using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated C# translations of MIPS functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00161A98(CpuContext* ctx, byte* ram)
        {
            // 1448600 is 0x161A98. When CheckEntry returns true, none of the body runs, so the
            // stack pointer and saved registers stay untouched.
            if (RuntimeDispatcher.CheckEntry(1448600u, ctx, ram)) { return; }
            // This opens a 240-byte frame: s0, s1 and s2 (128-bit) at 208, 192 and 176, ra at 160,
            // f20 at 224 and f21 at 232. Every path must add back exactly this amount before
            // returning.
            ctx->SetS32(/* sp */ 29, ctx->GetS32(/* sp */ 29) + -240);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(/* sp */ 29) + 208u, ctx->GetVec(/* s0 */ 16));
            // The incoming a0 is kept in s0 because a0 is reused for call arguments straight away.
            ctx->SetU64(/* s0 */ 16, ctx->GetU64(/* a0 */ 4) + ctx->GetU64(/* zero */ 0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(/* sp */ 29) + 192u, ctx->GetVec(/* s1 */ 17));
            ctx->SetS32(/* a0 */ 4, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(/* sp */ 29) + 176u, ctx->GetVec(/* s2 */ 18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(/* sp */ 29) + 160u, ctx->GetU64(/* ra */ 31));
            // 5308416 + 19760 = 5328176, the argument passed to sub_0034A420.
            ctx->SetS32(/* a0 */ 4, ctx->GetS32(/* a0 */ 4) + 19760);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 232u, ctx->GetFpuBits(21));
            // ra gets the guest address after the call, 1448600 + 44, before the callee runs.
            ctx->SetU64(/* ra */ 31, 1448644ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 224u, ctx->GetFpuBits(20));
            sub_0034A420(ctx, ram);
            ctx->SetU64(/* s1 */ 17, ctx->GetU64(/* v0 */ 2) + ctx->GetU64(/* zero */ 0));
            // A zero result from sub_0034A420 skips all the work. Only s0 needs restoring before
            // the shared epilogue.
            if (ctx->GetU64(/* s1 */ 17) == ctx->GetU64(/* zero */ 0))
            {
                ctx->SetVec(/* s0 */ 16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(/* sp */ 29) + 208u));
            }
            else
            {
                ctx->SetU64(/* ra */ 31, 1448664ul);
                sub_00346710(ctx, ram);
                ctx->SetU64(/* ra */ 31, 1448672ul);
                ctx->SetU64(/* a0 */ 4, ctx->GetU64(/* v0 */ 2) + ctx->GetU64(/* zero */ 0));
                sub_00346758(ctx, ram);
                ctx->SetU64(/* s2 */ 18, ctx->GetU64(/* v0 */ 2) + ctx->GetU64(/* zero */ 0));
                // A zero s2 likewise skips all the vector work.
                bool b = ctx->GetU64(/* s2 */ 18) == ctx->GetU64(/* zero */ 0);
                // v1 is loaded whether or not s2 is zero; only the nonzero path reads it. b is
                // taken first so the test sees s2 exactly as sub_00346758 returned it.
                ctx->SetS32(/* v1 */ 3, 4849664);
                if (!b)
                {
                    ctx->SetS32(/* v0 */ 2, 4784128);
                    // 4294966724u is 2^32 - 572, so the 32-bit address wraps to v1 - 572, that is
                    // 4849664 - 572 = 4849092.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* v1 */ 3) + 4294966724u));
                    ctx->SetS32(/* a1 */ 5, ctx->GetS32(/* s1 */ 17) + 224);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* v0 */ 2) + 8308u));
                    ctx->SetU64(/* a0 */ 4, ctx->GetU64(/* sp */ 29) + ctx->GetU64(/* zero */ 0));
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 420u));
                    // f0 is the product of two loaded words. It scales both words read from s0+420
                    // and s0+424.
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]) /* MUL.S */;
                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 424u));
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]) /* MUL.S */;
                    ctx->SetU64(/* ra */ 31, 1448728ul);
                    ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]) /* MUL.S */;
                    sub_0011D0B8(ctx, ram);
                    // An ldl/ldr pair at +7 and +0 moves 8 bytes at any alignment. Together with
                    // the 32-bit word at +8, this copies a 12-byte, three-float vector from sp+0
                    // to sp+64.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 7u /* ldl $v0, 7($sp) */);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 0u /* ldr $v0, 0($sp) */);
                    ctx->SetS32(/* v1 */ 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 71u /* sdl $v0, 71($sp) */);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 64u /* sdr $v0, 64($sp) */);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 72u, ctx->GetU32(/* v1 */ 3));
                    // This is the same 12-byte copy, from sp+32 to sp+80.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(/* sp */ 29) + 39u /* ldl $a2, 39($sp) */);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(/* sp */ 29) + 32u /* ldr $a2, 32($sp) */);
                    ctx->SetS32(/* a3 */ 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 40u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(/* sp */ 29) + 87u /* sdl $a2, 87($sp) */);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(/* sp */ 29) + 80u /* sdr $a2, 80($sp) */);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 88u, ctx->GetU32(/* a3 */ 7));
                    ctx->SetU64(/* ra */ 31, 1448784ul);
                    ctx->SetU64(/* a0 */ 4, ctx->GetU64(/* s0 */ 16) + ctx->GetU64(/* zero */ 0));
                    sub_0017A4F8(ctx, ram);
                    ctx->F[21] = Ps2Float.Neg(ctx->F[21]) /* NEG.S */;
                    // This uses f0 as left by sub_0017A4F8. It must run before f0 is reassigned
                    // below, or both scales would use the wrong value.
                    ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[20]) /* MUL.S */;
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 64u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 68u));
                    ctx->SetS32(/* s1 */ 17, ctx->GetS32(/* sp */ 29) + 144);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 72u));
                    // f0 becomes that same returned value times the negated f21. This is the scale
                    // applied to the vector at sp+80.
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]) /* MUL.S */;
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]) /* MUL.S */;
                    ctx->SetS32(/* v0 */ 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 4u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]) /* MUL.S */;
                    ctx->SetU64(/* a0 */ 4, ctx->GetU64(/* s0 */ 16) + ctx->GetU64(/* zero */ 0));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]) /* MUL.S */;
                    ctx->SetS32(/* v1 */ 3, ctx->GetS32(/* v0 */ 2) + 1788);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 112u, ctx->GetFpuBits(2));
                    ctx->SetU64(/* a1 */ 5, ctx->GetU64(/* s1 */ 17) + ctx->GetU64(/* zero */ 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 120u, ctx->GetFpuBits(1));
                    ctx->SetU64(/* a2 */ 6, ctx->GetU64(/* zero */ 0) + ctx->GetU64(/* zero */ 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 116u, ctx->GetFpuBits(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(/* sp */ 29) + 119u /* ldl $t2, 119($sp) */);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(/* sp */ 29) + 112u /* ldr $t2, 112($sp) */);
                    ctx->SetS32(/* a3 */ 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 120u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(/* sp */ 29) + 103u /* sdl $t2, 103($sp) */);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(/* sp */ 29) + 96u /* sdr $t2, 96($sp) */);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 104u, ctx->GetU32(/* a3 */ 7));
                    // This zero store must follow the copy on the line above, which writes the
                    // same word. The vector at sp+96 keeps only its first two components, and its
                    // third becomes 0.0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 104u, ctx->GetU32(/* zero */ 0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 80u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 84u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 88u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]) /* MUL.S */;
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]) /* MUL.S */;
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]) /* MUL.S */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 128u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 132u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 136u, ctx->GetFpuBits(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(/* sp */ 29) + 135u /* ldl $t2, 135($sp) */);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(/* sp */ 29) + 128u /* ldr $t2, 128($sp) */);
                    ctx->SetS32(/* a3 */ 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 136u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(/* sp */ 29) + 119u /* sdl $t2, 119($sp) */);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(/* sp */ 29) + 112u /* sdr $t2, 112($sp) */);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 120u, ctx->GetU32(/* a3 */ 7));
                    // This repeats the pattern above: the copied third component at sp+120 is
                    // overwritten with zero. The sum built below therefore has a third component
                    // of 0.0, which f4 reads back.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 120u, ctx->GetU32(/* zero */ 0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 112u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 116u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 96u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 100u));
                    // This sums the first two components of the two scaled, zero-third vectors at
                    // sp+96 and sp+112. f4 carries the zeroed third component.
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]) /* ADD.S */;
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 104u));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]) /* ADD.S */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 136u, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 128u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 132u, ctx->GetFpuBits(3));
                    // The base is three floats at [s0+4]+1788; v1 already holds that address, so
                    // +4 and +8 read the next two. The offset at sp+128 is added componentwise
                    // into sp+144..152, which is passed as a1 to sub_00161DB0. For example, base
                    // (10, 20, 30) plus offset (1, 2, 0) gives (11, 22, 30).
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* v0 */ 2) + 1788u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 144u, ctx->GetFpuBits(2));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]) /* ADD.S */;
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* v1 */ 3) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 148u, ctx->GetFpuBits(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]) /* ADD.S */;
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* v1 */ 3) + 8u));
                    // This rewrites sp+144 and sp+148 with the sums. The earlier stores to these
                    // words held the base values alone.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 144u, ctx->GetFpuBits(2));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]) /* ADD.S */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 148u, ctx->GetFpuBits(1));
                    ctx->SetU64(/* ra */ 31, 1449036ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 152u, ctx->GetFpuBits(0));
                    sub_00161DB0(ctx, ram);
                    ctx->SetS32(/* v1 */ 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 68u));
                    ctx->SetS32(/* v0 */ 2, 1);
                    // sub_003455A0 is skipped only when the word at s0+68 equals 1 and the word at
                    // s0+72 is zero. Every other combination makes the call.
                    bool c = !(ctx->GetU64(/* v1 */ 3) == ctx->GetU64(/* v0 */ 2));
                    // a0 is loaded with s2 before the branch, so both paths that reach
                    // sub_003455A0 already have it set.
                    ctx->SetU64(/* a0 */ 4, ctx->GetU64(/* s2 */ 18) + ctx->GetU64(/* zero */ 0));
                    bool skipCall = false;
                    if (!c)
                    {
                        ctx->SetS32(/* v0 */ 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 72u));
                        bool d = ctx->GetU64(/* v0 */ 2) == ctx->GetU64(/* zero */ 0);
                        ctx->SetVec(/* s0 */ 16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(/* sp */ 29) + 208u));
                        skipCall = d;
                    }
                    if (!skipCall)
                    {
                        ctx->SetU64(/* ra */ 31, 1449072ul);
                        // s1 still holds sp+144, set before sub_00161DB0, so this callee receives
                        // the same assembled vector.
                        ctx->SetU64(/* a1 */ 5, ctx->GetU64(/* s1 */ 17) + ctx->GetU64(/* zero */ 0));
                        sub_003455A0(ctx, ram);
                        ctx->SetVec(/* s0 */ 16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(/* sp */ 29) + 208u));
                    }
                }
                else
                {
                    ctx->SetVec(/* s0 */ 16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(/* sp */ 29) + 208u));
                }
            }
            // s0 is not reloaded here. Every path above restores it from sp+208 before arriving.
            ctx->SetVec(/* s1 */ 17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(/* sp */ 29) + 192u));
            ctx->SetVec(/* s2 */ 18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(/* sp */ 29) + 176u));
            ctx->SetU64(/* ra */ 31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(/* sp */ 29) + 160u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 232u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 224u));
            ctx->SetS32(/* sp */ 29, ctx->GetS32(/* sp */ 29) + 240);
            // OnReturn receives the ra just reloaded from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(/* ra */ 31));
        }

        public static void sub_00161C90(CpuContext* ctx, byte* ram)
        {
            // 1449104 is 0x161C90.
            if (RuntimeDispatcher.CheckEntry(1449104u, ctx, ram)) { return; }
            // This opens a 176-byte frame: s0 at 144, ra at 128 and f20 at 160. Both paths fall
            // through to the single epilogue that adds it back.
            ctx->SetS32(/* sp */ 29, ctx->GetS32(/* sp */ 29) + -176);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(/* sp */ 29) + 144u, ctx->GetVec(/* s0 */ 16));
            ctx->SetU64(/* s0 */ 16, ctx->GetU64(/* a0 */ 4) + ctx->GetU64(/* zero */ 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 160u, ctx->GetFpuBits(20));
            ctx->SetS32(/* a0 */ 4, 5308416);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(/* sp */ 29) + 128u, ctx->GetU64(/* ra */ 31));
            // The float argument in f12 moves to f20, which this function saves and restores, so
            // the scale survives the call to sub_0011D0B8.
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            ctx->SetU64(/* ra */ 31, 1449140ul);
            ctx->SetS32(/* a0 */ 4, ctx->GetS32(/* a0 */ 4) + 19760);
            sub_0034A420(ctx, ram);
            ctx->SetU64(/* a1 */ 5, ctx->GetU64(/* v0 */ 2) + ctx->GetU64(/* zero */ 0));
            // A zero result from sub_0034A420 writes (0, 0, 0) to the output instead.
            if (ctx->GetU64(/* a1 */ 5) != ctx->GetU64(/* zero */ 0))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* a1 */ 5) + 640u));
                ctx->SetS32(/* v0 */ 2, ctx->GetS32(/* a1 */ 5) + 640);
                ctx->SetS32(/* a1 */ 5, ctx->GetS32(/* a1 */ 5) + 224);
                ctx->SetS32(/* a0 */ 4, ctx->GetS32(/* sp */ 29) + 16);
                // This copies three floats from v0+640 to sp+0..11, the base that the scaled
                // vector is added to.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* v0 */ 2) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* v0 */ 2) + 8u));
                ctx->SetU64(/* ra */ 31, 1449204ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 8u, ctx->GetFpuBits(1));
                sub_0011D0B8(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 55u /* ldl $v0, 55($sp) */);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 48u /* ldr $v0, 48($sp) */);
                ctx->SetS32(/* v1 */ 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 56u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 87u /* sdl $v0, 87($sp) */);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 80u /* sdr $v0, 80($sp) */);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 88u, ctx->GetU32(/* v1 */ 3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 88u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 80u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 84u));
                // This negates the vector copied from sp+48; its first two components are then
                // scaled by f20.
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]) /* NEG.S */;
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]) /* NEG.S */;
                ctx->F[2] = Ps2Float.Neg(ctx->F[2]) /* NEG.S */;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 104u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 96u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 100u, ctx->GetFpuBits(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 103u /* ldl $v0, 103($sp) */);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 96u /* ldr $v0, 96($sp) */);
                ctx->SetS32(/* v1 */ 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 87u /* sdl $v0, 87($sp) */);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(/* sp */ 29) + 80u /* sdr $v0, 80($sp) */);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 88u, ctx->GetU32(/* v1 */ 3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 88u, ctx->GetU32(/* zero */ 0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 80u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 84u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]) /* MUL.S */;
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 0u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]) /* MUL.S */;
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 4u));
                // f4 reads back the word zeroed at sp+88, so the third component written to s0+8
                // on this path is always 0.0.
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 88u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 112u, ctx->GetFpuBits(0));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]) /* ADD.S */;
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]) /* ADD.S */;
                // The output is (px - vx*s, py - vy*s, 0), where p is the vector from sp+0 and v
                // is the vector copied from sp+48. For example, p = (10, 5, 7), v = (2, 4, 9) and
                // f12 = 3 give (4, -7, 0).
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 8u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 116u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* s0 */ 16), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 4u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 120u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 96u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 100u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* sp */ 29) + 104u, ctx->GetFpuBits(4));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* s0 */ 16), ctx->GetU32(/* zero */ 0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 4u, ctx->GetU32(/* zero */ 0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(/* s0 */ 16) + 8u, ctx->GetU32(/* zero */ 0));
            }
            // Both paths return the output pointer that came in as a0.
            ctx->SetU64(/* v0 */ 2, ctx->GetU64(/* s0 */ 16) + ctx->GetU64(/* zero */ 0));
            ctx->SetU64(/* ra */ 31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(/* sp */ 29) + 128u));
            ctx->SetVec(/* s0 */ 16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(/* sp */ 29) + 144u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(/* sp */ 29) + 160u));
            ctx->SetS32(/* sp */ 29, ctx->GetS32(/* sp */ 29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(/* ra */ 31));
        }
    }
}
