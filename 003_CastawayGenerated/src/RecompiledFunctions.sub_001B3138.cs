/*
 * Initializes a large structure whose base address arrives in $a0 and returns that same base in
 * $v0. It zeroes header fields, clears five small header blocks with sub_0047C480 (fill value 0,
 * size 16 or 8) and then points both first words of each block back at the block itself. Along the
 * way it calls sub_0046B2B8 eight times in four pairs. The first call of each pair writes through
 * a zeroed stack slot; the second call takes that slot's value as $a1 and targets a word inside
 * the structure, so the order within each pair matters. It ends by passing the base to
 * sub_001B3338.
 */
namespace Castaway.Generated;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_001B3138 @ 0x001B3138
    /// MIPS calling convention: $a0=$4, $a1=$5, $a2=$6, $a3=$7, return=$2.
    /// </summary>
    public static void sub_001B3138(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so none of the stack or
        // register changes below take place.
        if (RuntimeDispatcher.CheckEntry(0x001B3138, ctx, ram)) return;
        // The 176-byte frame holds the saved 128-bit $16–$20 at 96–160, $31 at 80, and four word
        // slots at 0, 16, 32 and 64 that carry results between paired calls.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(7, 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetS32(8, 4);
        // $16 keeps the structure base for the whole routine because $a0 is overwritten as an
        // argument before each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        ctx->SetS32(5, ctx->GetS32(16) + 28);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetS32(6, 9600);
        // The slot at sp+0 is zeroed before sub_0046B2B8 receives sp as $a0, so it reads as 0 if
        // the call leaves it untouched.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        // $31 is loaded with a guest address before each call, and the callee's return goes
        // through it.
        ctx->SetU64(31, (ulong)1782140ul);
        ctx->SetS32(17, ctx->GetS32(16) + 4);
        // The buffer starts at base+28 with constant 9600, and the header that follows sits at
        // base+9652, which is 9624 = 9600 + 24 bytes later.
        sub_0046B2B8(ctx, ram);
        ctx->SetS32(18, ctx->GetS32(16) + 9652);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0u, (byte)ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)1782164ul);
        ctx->SetS32(6, 16);
        // Clears 16 bytes at base+4. Base+4 and base+8 are rewritten as self-pointers afterwards,
        // so this clear mainly resets base+12 through base+19.
        sub_0047C480(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(16) + 14476);
        // The value left in the sp+0 slot by the first call becomes $a1 of the paired call, whose
        // $a0 is base+24, zeroed just below.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        ctx->SetS32(6, 9600);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        ctx->SetS32(7, 24);
        ctx->SetS32(8, 4);
        ctx->SetU64(31, (ulong)1782204ul);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0046B2B8(ctx, ram);
        ctx->SetS32(20, ctx->GetS32(16) + 19300);
        // Both link words of the header at base+4 now hold base+4 itself.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
        ctx->SetS32(7, 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        ctx->SetS32(8, 4);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 16u, (byte)ctx->GetU32(0));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // Base+20 is zeroed a second time after the paired call, so it is 0 whatever sub_0046B2B8
        // wrote there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        // This pair repeats the pattern with constants 4800 and 12. The gaps between the later
        // buffers and their next headers are 4812 = 4800 + 12 bytes, for example 9664 to 14476.
        ctx->SetS32(5, ctx->GetS32(16) + 9664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        ctx->SetU64(31, (ulong)1782260ul);
        ctx->SetS32(6, 4800);
        sub_0046B2B8(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 19320);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)1782280ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(4, ctx->GetS32(16) + 9660);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9660u, ctx->GetU32(0));
        ctx->SetS32(6, 4800);
        ctx->SetS32(7, 12);
        ctx->SetS32(8, 4);
        ctx->SetU64(31, (ulong)1782312ul);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0046B2B8(ctx, ram);
        // $18 still holds base+9652 because callee-saved registers outlive the calls, so this
        // header can be linked to itself after the pair finishes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9652u, ctx->GetU32(18));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(18));
        ctx->SetS32(7, 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        ctx->SetS32(8, 4);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 14488);
        ctx->SetU64(31, (ulong)1782352ul);
        ctx->SetS32(6, 4800);
        sub_0046B2B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)1782368ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
        ctx->SetS32(7, 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 14484u, ctx->GetU32(0));
        ctx->SetS32(8, 4);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(16) + 14484);
        ctx->SetU64(31, (ulong)1782400ul);
        ctx->SetS32(6, 4800);
        sub_0046B2B8(ctx, ram);
        // The same self-link is applied to the header at base+14476, held in $19.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 14476u, ctx->GetU32(19));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(19));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)1782424ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        // The header at base+19300 is linked to itself and its words at +12 and +16 are zeroed.
        // Its 8-byte clear does not cover them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 19300u, ctx->GetU32(20));
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(20));
        ctx->SetS32(7, 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 19312u, ctx->GetU32(0));
        ctx->SetS32(8, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 19316u, ctx->GetU32(0));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(16) + 19332);
        ctx->SetU64(31, (ulong)1782472ul);
        ctx->SetS32(6, 4800);
        sub_0046B2B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)1782488ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)));
        ctx->SetS32(4, ctx->GetS32(16) + 19328);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 19328u, ctx->GetU32(0));
        ctx->SetS32(6, 4800);
        ctx->SetS32(7, 12);
        ctx->SetS32(8, 4);
        ctx->SetU64(31, (ulong)1782520ul);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0046B2B8(ctx, ram);
        // $17 was reassigned to base+19320 earlier, so this fifth header is the one cleared just
        // before the last pair.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 19320u, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(17));
        // Base+24144 and base+24148 lie just past the last buffer, which ends at 19332 + 4812.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24144u, ctx->GetU32(0));
        ctx->SetU64(31, (ulong)1782544ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24148u, ctx->GetU32(0));
        // sub_001B3338 runs only after every header and buffer is set up, and it receives the base
        // in $a0.
        sub_001B3338(ctx, ram);
        // The base address is returned in $v0 after sub_001B3338 has run.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Saved registers are reloaded from the same offsets they were stored at before the frame
        // is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
