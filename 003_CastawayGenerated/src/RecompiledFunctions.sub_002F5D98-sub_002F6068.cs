/*
 * Two MIPS-style routines run against an emulated CPU context and a flat RAM array. Each one
 * reserves a stack frame through register 29, saves the preserved registers it overwrites, and
 * restores them before passing the return address in register 31 to RuntimeDispatcher.OnReturn.
 * sub_002F5D98 does real work only when the word at offset 140 of the object in register 4 is
 * nonzero; it then follows a null-checked pointer chain to an optional indirect call, and, when a
 * halfword counter is in range, builds float data in its frame, creates a global slot on first
 * use, and passes frame pointers through a chain of calls. sub_002F6068 uses the same offset-140
 * gate and decrements a counter at offset 156 without going below zero. It then watches three
 * values against cached global copies and makes calls only when one of them has changed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_002F5D98 @ 0x2F5D98 (recompiled)</summary>
    public static unsafe void sub_002F5D98(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher check returns true, the method returns before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(3104152u, ctx, ram)) return;
        // Reserves 384 bytes: preserved registers sit at sp+224..383, and scratch data used by the
        // calls lives at sp+0..220. The epilogue adds the same 384 back.
        ctx->SetS32(29, ctx->GetS32(29) + -384);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU64(31));
        // Float register 20 is saved because the body loads it with 1.0f and reuses it across many
        // calls; it is restored from sp+368 in the epilogue.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetFpuBits(20));
        // A zero word at offset 140 of the first argument skips the whole body and goes straight
        // to the epilogue.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u)));
        bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
        // This runs on both paths because register 0 always reads zero, so it copies the second
        // argument into preserved register 20. That value survives the later calls and is passed
        // again as r5 several times.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        if (!noTarget)
        {
            ctx->SetS32(2, 5308416);
            // r22 holds a fixed global base plus 19760. It is preserved across calls and reused as
            // the pointer argument for sub_0034A4B8 and sub_0034A280, and as the base for the read
            // at +440.
            ctx->SetS32(22, ctx->GetS32(2) + 19760);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 372u)));
            bool noRecord = ctx->GetU64(2) == ctx->GetU64(0);
            // r3 is preset to zero so that a null record carries zero into the next test instead
            // of a stale value.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noRecord)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
            }
            // Each level of the chain (record, then +20, then +1884) is dereferenced only when the
            // previous pointer is nonzero, and any zero cancels the indirect call below.
            bool noLink = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noLink)
            {
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1884u)));
            }
            bool noHandler = ctx->GetU64(7) == ctx->GetU64(0);
            // r5 is reloaded from r20 here, so the handler receives the second argument even
            // though r5 was not touched along the chain.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            if (!noHandler)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 952u)));
                // The sign-extended halfword at +24 of the table is added to the object pointer
                // below, giving the handler an adjusted this-pointer in r4.
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)));
                uint handler = ctx->GetU32(3);
                // r31 receives the resume address before the indirect jump, because
                // RuntimeDispatcher.CallIndirect gets the target only through the handler
                // variable.
                ctx->SetU64(31, 3104272ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            }
            ctx->SetS32(3, 4784128);
            ctx->SetS32(16, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8940u)));
            ctx->SetS32(2, ctx->GetS32(16) + -1);
            // The unsigned test of counter-1 < 27 accepts counters 1 through 27 only. For example,
            // 27 gives 26 and passes, while 28 gives 27 and fails; 0 gives -1, which compares as a
            // huge unsigned value and fails.
            ctx->SetU64(2, ctx->GetU64(2) < 27ul ? 1ul : 0ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 3104304ul);
                // The frame base sp+0 is passed as a pointer, and the same block is handed to
                // sub_00261A70 and, at the end, to sub_00261698.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00261588(ctx, ram);
                ctx->SetU64(31, 3104312ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00347640(ctx, ram);
                // The result of sub_00347640 goes straight in as the second argument of
                // sub_0034A4B8.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3104324ul);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                sub_0034A4B8(ctx, ram);
                // A null result leaves r5 at zero; otherwise the first word it points to becomes
                // r5 for sub_00261A70.
                bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noResult)
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                }
                // 1065353216 is the IEEE-754 bit pattern of 1.0f. It is moved through r1 because
                // float constants are built in an integer register first.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetU64(31, 3104352ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00261A70(ctx, ram);
                // 0.5f (bit pattern 1056964608) goes into float register 0 for the stores at sp+80
                // and sp+84.
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 5046272);
                ctx->SetS32(23, ctx->GetS32(2) + -6752);
                ctx->SetS32(16, ctx->GetS32(29) + 80);
                // sp+80..87 is scratch space. It is filled, then copied with the left/right pair,
                // which moves eight bytes to a destination (sp+20, later sp+60) that is not 8-byte
                // aligned.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(23));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 27u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 20u);
                // The scratch doubleword is zeroed and copied again, so sp+60..67 gets zeros while
                // sp+20..27 keeps the two 0.5f values.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 67u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 60u);
                ctx->SetU64(31, 3104436ul);
                // r21 is a preserved base register. It is set before the call so that it stays
                // valid for the global cache slot read further down.
                ctx->SetS32(21, 4849664);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, 16);
                ctx->SetS32(6, 16);
                // sub_003BFC60 receives the result of sub_003BD250 in r4, the constants 16 and 16,
                // and zeros in r7 and r8. Its result is saved at sp+28 for the paired sub_003BFF60
                // call near the end.
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3104460ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);
                ctx->SetS32(1, 1065156608);
                // The float constant is built in two steps: the upper half comes from the load,
                // and the OR supplies the low 16 bits, giving 0x3F7D0000 | 0x70A4, which is just
                // under 1.0f.
                ctx->SetU64(1, ctx->GetU64(1) | 28836ul);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(17, ctx->GetS32(29) + 112);
                ctx->SetS32(1, 1057095680);
                ctx->SetU64(1, ctx->GetU64(1) | 36700ul);
                ctx->SetFpuBits(5, ctx->GetU32(1));
                ctx->SetS32(19, ctx->GetS32(29) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                ctx->SetS32(18, ctx->GetS32(29) + 96);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sp+80..92 becomes a four-float block (the two built constants, 1.0f, and the
                // value left at +12). It is read back later and copied into a global object.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(2));
                ctx->SetS32(1, 1114636288);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(1, 1141964800);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, 1129709568);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetS32(1, 1131020288);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
                // Two pairs of floats are placed at sp+96/100 and sp+112/116. These addresses are
                // passed below through r5 and r6.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(3));
                ctx->SetU64(31, 3104576ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
                sub_00261C50(ctx, ram);
                // Float argument register 12 gets 20.0f (bit pattern 1101004800) for sub_003045D8.
                ctx->SetS32(1, 1101004800);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                // sub_003045D8 takes sp+16, sp+96, sp+112 and sp+80 as pointer arguments, the
                // result of sub_00261C50 in r9, and the constant 2 in r8.
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 3104612ul);
                ctx->SetS32(8, 2);
                sub_003045D8(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(29) + 128);
                ctx->SetU64(31, 3104624ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DB680(ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 440u)));
                ctx->SetS32(16, ctx->GetS32(29) + 192);
                // The four words at sp+80..92 are re-read after the calls, so whatever those calls
                // left there is copied to offsets 96..108 of the object whose pointer sits at
                // r22+440.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                // Adding 4294944464 to a 32-bit base wraps modulo 2^32, so this address is r21
                // minus 22832. Every other large constant offset in this document wraps the same
                // way.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944464u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96u, ctx->GetFpuBits(0));
                ctx->SetS32(2, ctx->GetS32(2) + 96);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
                // sp+192..204 is filled with 1.0f four times and sp+208..220 is cleared, giving
                // the two blocks later passed to sub_003447F0 in r7 and r8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetU32(0));
                bool hasCached = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU32(0));
                // The global slot is created on first use: when it holds zero, sub_004127D8 builds
                // a value from the result of sub_0034A280 and stores it back. Later passes reuse
                // the stored value without calling either function.
                if (!hasCached)
                {
                    ctx->SetU64(31, 3104716ul);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_0034A280(ctx, ram);
                    ctx->SetS32(4, 5832704);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + -19960);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3104740ul);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294944464u, ctx->GetU32(2));
                }
                // The slot is reloaded rather than taken from r2, so the same instruction serves
                // both the freshly created value and an existing one.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944464u)));
                ctx->SetU64(31, 3104756ul);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_004537F8(ctx, ram);
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(29) + 208);
                ctx->SetU64(31, 3104780ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003447F0(ctx, ram);
                // The same r23 value written before the first sub_003BD250 call is stored at sp+72
                // again. The calls in between were given pointers into this frame area.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(23));
                ctx->SetU64(31, 3104792ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003448A8(ctx, ram);
                ctx->SetU64(31, 3104800ul);
                // This is the result of sub_003BFC60 saved at sp+28, now passed as r5 along with a
                // fresh sub_003BD250 result.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u)));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3104812ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3104824ul);
                ctx->SetS32(5, 2);
                sub_00261698(ctx, ram);
            }
        }
        // The epilogue mirrors the prologue offsets exactly. r31 is restored from the stack
        // because every call above overwrote it with its own resume address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetS32(29, ctx->GetS32(29) + 384);
        // Control returns to the address held in the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002F6068 @ 0x2F6068 (recompiled)</summary>
    public static unsafe void sub_002F6068(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher check returns true, the method returns before any stack or register
        // change.
        if (RuntimeDispatcher.CheckEntry(3104872u, ctx, ram)) return;
        // A 64-byte frame: r16 at sp+48, r17 at sp+32, r31 at sp+16, with sp+0 used as scratch for
        // the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // r16 keeps the first argument across calls; it is overwritten later, after the object is
        // no longer needed.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // On the early-out path only r16 is restored here; r17 and r31 are restored after the
            // branches join.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u)));
            // The test uses the value before the decrement, so the counter only drops while it is
            // positive. For example, 3 becomes 2, and 0 or a negative value is left unchanged.
            bool notPositive = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            if (!notPositive)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(2));
            }
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u)));
            // A zero global word at the base minus 22912 skips all three watch blocks.
            bool noManager = ctx->GetU64(3) == ctx->GetU64(0);
            // This copy runs on both paths, so sub_002F5CB0 receives the object pointer in r4.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!noManager)
            {
                ctx->SetU64(31, 3104944ul);
                // r17 is a preserved register, so it is set before the call and used afterward to
                // reach the global block at base+19760.
                ctx->SetS32(17, 5308416);
                sub_002F5CB0(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, 4849664);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944468u)));
                // The result of sub_002F5CB0 is compared with its cached copy at base minus 22828.
                // Only a change triggers the two calls, and the cache is updated first.
                bool sameFirst = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(5, 5046272);
                if (!sameFirst)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294944468u, ctx->GetU32(3));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 18784);
                    ctx->SetU64(31, 3104984ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // sub_003D6990 writes into the scratch area at sp+0, with base+18784 in r5 and
                    // the new value in r6. That same sp+0 is then passed in r9 to sub_00306610.
                    sub_003D6990(ctx, ram);
                    // r17 still holds the unshifted base here; the +19760 adjustment is applied to
                    // it permanently only after this block.
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(17) + 19760)));
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364u)));
                    ctx->SetS32(5, ctx->GetS32(5) + 23056);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 1);
                    ctx->SetU64(31, 3105020ul);
                    ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00306610(ctx, ram);
                }
                // From this point r17 points at the global block. Its word at +364 is passed as
                // the first argument to each sub_00306610 call, and its word at +372 is tested
                // below.
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 19760)));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372u)));
                bool noObject = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664);
                if (!noObject)
                {
                    ctx->SetU64(31, 3105044ul);
                    ctx->SetS32(5, 3);
                    // The object at +372 is passed to sub_001DCA68 with 3 in r5, only when it is
                    // nonzero.
                    sub_001DCA68(ctx, ram);
                    ctx->SetS32(1, 1120403456);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // f12 = (f0 + 100.0f) * 0.5f, where f0 is whatever sub_001DCA68 left there.
                    // For example, f0 = 20 gives (20 + 100) * 0.5 = 60.
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->SetU64(31, 3105080ul);
                    ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                    sub_002FB390(ctx, ram);
                    // r3 is set again after the call because the callee is free to change it, and
                    // the comparison below uses it as a base.
                    ctx->SetS32(3, 4849664);
                }
                // The first argument's pointer in r16 is replaced by its field at +168, which is
                // compared with the cache at base minus 22824.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944472u)));
                bool sameSecond = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(5, 5046272);
                if (!sameSecond)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 18784)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944472u, ctx->GetU32(16));
                    ctx->SetU64(31, 3105120ul);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 364u)));
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 23064)));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 1);
                    ctx->SetU64(31, 3105152ul);
                    ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00306610(ctx, ram);
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3105168ul);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 22432)));
                    // Only this second watched value is also passed to sub_0027BD98, with r4 set
                    // to a fixed global base plus 22432.
                    sub_0027BD98(ctx, ram);
                }
                ctx->SetS32(2, 5308416);
                ctx->SetS32(7, 4849664);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u)));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294944476u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1136u)));
                // The third watched value is the word at +1136 of the object whose pointer is
                // stored at base minus 22876. It is compared with the cache at base minus 22820
                // and handled like the first, using a different r5 for sub_00306610.
                bool sameThird = ctx->GetU64(2) == ctx->GetU64(4);
                ctx->SetS32(5, 5046272);
                if (!sameThird)
                {
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 18784)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294944476u, ctx->GetU32(2));
                    ctx->SetU64(31, 3105216ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 364u)));
                    ctx->SetS32(5, ctx->GetS32(5) + 23080);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 1);
                    ctx->SetU64(31, 3105248ul);
                    ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00306610(ctx, ram);
                }
            }
            // r16 is restored on this path too, since it was overwritten at offset +168; both
            // branches rejoin below to restore r17 and r31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control returns to the address reloaded from sp+16.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
