/*
 * Two routines that work on guest memory through CpuContext registers, taking their first argument
 * in register 4 and returning through the address in register 31 via RuntimeDispatcher.OnReturn.
 * The first walks a node list and, for each node, exchanges two 64-byte entries of the array
 * passed in register 5 and flips the signs of selected floats in them. The second scans up to two
 * node lists for a 3-float vector of nonzero length and records the answer as bit value 4 in the
 * first word of the argument. Both lists chain through the word at offset 16 of each node, and a
 * zero link ends them.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The list head is the word at a0+128, and each node names two entry indices at +24 and +28.
    /// With k read from a0+140, the two entries trade places, and then in each entry the float at
    /// +16+4k and those of the floats at +0, +4 and +8 not at +4k change sign. When both indices
    /// match, only the sign changes are made on that one entry.
    /// </summary>
    public static unsafe void sub_003F49E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before register 29 is moved,
        // so the matching +64 at the end is skipped too.
        if (RuntimeDispatcher.CheckEntry(0x003F49E0, ctx, ram)) return;
        // Reserves a 64-byte frame: bytes 0..63 serve as scratch for the exchange and bytes 40..45
        // are cleared below.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 0 always reads as zero on this MIPS-style context, so adding it copies a0 into
        // register 12, which keeps the owner for the rest of the function.
        ctx->SetU64(12, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 40u, (byte)ctx->GetU32(0));
        // Register 2 briefly points at sp+40 so the following byte stores can clear sp+41..sp+45
        // with small offsets.
        ctx->SetS32(2, ctx->GetS32(29) + 40);
        ctx->SetU64(14, ctx->GetU64(5) + ctx->GetU64(0));
        // Head of the node list; zero means there are no nodes and the whole body is skipped.
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 128u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 5u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 2u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 3u, (byte)ctx->GetU32(0));
        var listEmpty = ctx->GetU64(13) == ctx->GetU64(0);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 4u, (byte)ctx->GetU32(0));
        if (!listEmpty)
        {
            // Register 15 points at the frame start, the 64-byte scratch area for the exchange.
            ctx->SetU64(15, ctx->GetU64(29) + ctx->GetU64(0));
            // First index of the first node; later nodes load it at the bottom of the loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 24u));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 28u));
                var sameIndex = ctx->GetU64(2) == ctx->GetU64(3);
                // Index times 64 gives the byte offset of an entry, e.g. index 3 becomes 192, the
                // entry at a1+192.
                ctx->SetS32(4, (int)(ctx->GetU32(2) << 6));
                if (!sameIndex)
                {
                    // Three 64-byte copies follow: entry A to scratch, entry B to A, scratch to B;
                    // afterwards register 4 addresses A and register 2 addresses B.
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(14));
                    ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4)));
                    ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u));
                    ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32u));
                    ctx->SetVec(11, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(15), ctx->GetVec(8));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(15) + 16u, ctx->GetVec(9));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(15) + 32u, ctx->GetVec(10));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(15) + 48u, ctx->GetVec(11));
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 6));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(14));
                    ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(2)));
                    ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(2) + 32u));
                    ctx->SetVec(11, Ps2Memory.Read128(ctx, ram, ctx->GetU32(2) + 48u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(8));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetVec(9));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetVec(10));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetVec(11));
                    ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(15)));
                    ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(15) + 16u));
                    ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(15) + 32u));
                    ctx->SetVec(11, Ps2Memory.Read128(ctx, ram, ctx->GetU32(15) + 48u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(2), ctx->GetVec(8));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetVec(9));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetVec(10));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetVec(11));
                    // k from a0+140 is scaled by 4 to pick the float at offset 16+4k in each
                    // entry, e.g. k=1 gives offset 20.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 140u));
                    ctx->SetS32(5, ctx->GetS32(4) + 16);
                    ctx->SetS32(6, ctx->GetS32(2) + 16);
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // Register 3 becomes the pass counter i, starting at 0.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 140u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
                    bool keepGoing;
                    do {
                        // k is reloaded from a0+140 on every pass rather than kept from earlier.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 140u));
                        // The test uses i before the increment, so passes run for i = 0, 1 and 2
                        // and the one with i equal to k leaves its floats alone; with k=1 the
                        // floats at offsets 0 and 8 of both entries are negated, and with k of 3
                        // or more no pass is skipped.
                        var isSkipped = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        if (!isSkipped)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                            ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(1));
                        }
                        // Registers 7 and 4 walk entries B and A, 4 bytes per pass, and both
                        // advance on the skipped pass too, so offsets stay aligned.
                        ctx->SetS32(7, ctx->GetS32(7) + 4);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 3L ? 1 : 0));
                        keepGoing = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                    } while (keepGoing);
                    // Follows the link at +16 to the next node.
                    ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 16u));
                }
                else
                {
                    // Same-index case: no exchange is needed, so the sign changes are applied once
                    // to the single entry at a1+index*64.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 6));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 140u));
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(14));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    // Register 5 is moved to +4k for the +16 store below, while register 6 stays
                    // at the entry start for the loop.
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    // Reads and writes the same address, entry+16+4k, since registers 4 and 5 hold
                    // equal values here.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetFpuBits(0));
                    bool keepGoing;
                    do {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 140u));
                        var isSkipped = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        if (!isSkipped)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
                        }
                        // As in the other branch, three passes cover offsets 0, 4 and 8, skipping
                        // the one where i equals k.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 3L ? 1 : 0));
                        keepGoing = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                    } while (keepGoing);
                    ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 16u));
                }
                // A zero link ends the walk; otherwise the next node's first index is loaded and
                // the loop repeats.
                if (ctx->GetU64(13) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 24u));
            }
        }
        // Releases the 64-byte frame before returning through register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Scans the list headed at a0+144 and, only if that finds nothing, the list headed at a0+156;
    /// a node counts when the three floats its word at +28 points to form a vector longer than
    /// zero. A hit in either list sets bit value 4 in the word at a0, and no hit clears it.
    /// </summary>
    public static unsafe void sub_003F4B78(CpuContext* ctx, byte* ram)
    {
        // Same early return as in the function above.
        if (RuntimeDispatcher.CheckEntry(0x003F4B78, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
        var firstEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 6 is the found flag, cleared before any scan so an empty first list leaves it
        // at 0.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstEmpty)
        {
            // Zero bits in F3 give the 0.0 threshold for the length test.
            ctx->SetFpuBits(3, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            while (true)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // Builds sqrt(x*x + y*y + z*z) from the floats at +0, +4 and +8; for (3, 0, 4)
                // this is 5, above 0, so the scan stops with a hit.
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                // Only a length strictly above zero counts, so an all-zero vector lets the scan go
                // on.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(6, 1);
                    break;
                }
                // Next node through +16; a zero link ends the scan with the flag still 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            }
        }
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            // Nothing found in the first list, so the second list head at a0+156 is loaded.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156u));
        }
        else
        {
            // Found in the first list: bit value 4 is ORed into the word at a0 and the function
            // returns without reading the second list.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(2, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            // RET $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        var secondEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // The flags word is read before the second scan, and this copy is what gets written back
        // in either outcome.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if (!secondEmpty)
        {
            // Same threshold and loop as the first scan, now over the second list; register 6 is
            // still 0 here.
            ctx->SetFpuBits(3, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            while (true)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(6, 1);
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            }
        }
        var notFound = ctx->GetU64(6) == ctx->GetU64(0);
        // The OR is computed ahead of the branch and stored only when the second scan found a
        // node.
        ctx->SetU64(2, ctx->GetU64(5) | 4ul);
        if (!notFound)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            // RET $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // -65536 is 0xFFFF0000, and ORing 65531 (0xFFFB) gives a mask with only bit value 4 clear,
        // so flags 0xF become 0xB before the store.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65531ul);
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // RET $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
