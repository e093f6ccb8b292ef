/*
 * Advances a small counter kept at +52 of the object passed in r4, then uses the counter to pick a
 * word from a global table and hands that word, with a stack buffer, first to sub_004315C8 and
 * then to a function reached through a global object. The object pointer stays in r18 for the
 * whole body, while r16, r17 and r19 hold other pointers; all four and r31 are saved in a 112-byte
 * frame and restored at the end. When the object's word at +8 is zero, a second indirect call
 * receives a float built from a signed byte in another global structure.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001EC5A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped before any register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x001EC5A8u, ctx, ram)) return;
        // The frame layout is r19 at +48, r18 at +64, r17 at +80, r16 at +96 and r31 at +32. Bytes
        // 0 to 31 are the scratch buffer passed to the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // r18 takes the object pointer from r4. Adding r0, which always reads zero, is a plain
        // register copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
        // Subtracting 5 and testing unsigned below 4 accepts only counters 5 to 8 with one
        // compare. Negative or small values wrap to huge unsigned numbers and fail the test.
        ctx->SetS32(2, ctx->GetS32(3) + -5);
        ctx->SetU64(2, ctx->GetU64(2) < 4UL ? 1UL : 0UL);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // In range, the counter steps by one and is stored at once. If the new value is not
            // below 9 it is overwritten with 5, so the sequence cycles 5, 6, 7, 8, 5.
            ctx->SetS32(2, ctx->GetS32(3) + 1);
            ctx->SetU64(3, ctx->GetS64(2) < 9L ? 1UL : 0UL);
            bool inRange = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52u, ctx->GetU32(2));
            if (!inRange)
            {
                ctx->SetS32(2, 5);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52u, ctx->GetU32(2));
            }
        }
        else
        {
            // Out of range, the counter is reset to 5 plus bit 0 of a global word, so it becomes 5
            // or 6. The large constant added to the uint address wraps, which subtracts 584.
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966712u));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetS32(2, ctx->GetS32(2) + 5);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
        ctx->SetS32(2, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 9336);
        ctx->SetS32(19, 4849664);
        // The counter times 4 indexes a table of 32-bit words at 4784128 + 9336. For example,
        // counter 6 reads the word 24 bytes past that base.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        // r19 keeps the base 4849664 so the branch below can re-read the same global pointer at
        // +1648.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1648u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
        // The global object's first word points to a block whose +64 holds a signed 16-bit
        // adjustment and whose +68 holds a function address. r17 becomes the global object plus
        // that adjustment, and r16 points at the +64 pair.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetS32(16, ctx->GetS32(16) + 64);
        // r31 is loaded with this call site's return value before each call.
        ctx->SetU64(31, 2016832UL);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        // sub_004315C8 receives a0 as the stack buffer, a1 as the table word and a2 as zero.
        sub_004315C8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The indirect call gets a0 as the adjusted global object and a1 as the same stack buffer.
        // Its target, read from +68, is captured before r31 and a1 are set.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        { uint _ct = ctx->GetU32(3); ctx->SetU64(31, 2016848UL); ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); RuntimeDispatcher.CallIndirect(_ct, ctx, ram); }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        bool hasFlag = !(ctx->GetU64(2) == ctx->GetU64(0));
        // r16 is reloaded from the frame before the branch, so it holds the caller's value on both
        // paths. The branch reloads it again after its own call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        if (!hasFlag)
        {
            // This path runs only when the word at +8 is zero. It converts the signed byte at +33
            // of the structure pointed to by the word at 5308416 + 20264 into a float.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1648u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 33u));
            // r1 is assembled from an upper and a lower half and moved into f0 bit for bit, where
            // it serves as the multiplier.
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(12, ctx->GetU32(2));
            ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 112u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 116u));
            // The call uses the same offset and function scheme as before, but with the pair at
            // +112/+116. The product lands in f12 before the call, so the callee receives the
            // scaled value.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            { uint _ct = ctx->GetU32(2); ctx->SetU64(31, 2016924UL); ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]); RuntimeDispatcher.CallIndirect(_ct, ctx, ram); }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        // The saved registers are restored, the 112-byte frame is popped, and OnReturn gets the
        // restored r31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn( ctx, ctx->GetU32(31));
        return;
    }
}
